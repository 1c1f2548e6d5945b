// Does the part of Nancy's Basic authentication: hands the user name and password to the validator.
using System;
using TELDEMEX.Viewer.Service;

var identity = new UserValidator().Validate(args[0], args[1]);
Console.WriteLine(identity == null ? "Refused" : "Let in as " + identity.UserName);
