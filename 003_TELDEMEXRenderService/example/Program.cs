// Does the database layer's part: maps StudyParentRecord, compiles the model for SQL Server and
// prints the SQL that reads the records; no database server is needed for that.
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using Hydra.IX.Database.Common;
using TELDEMEX.Render.Service;

var builder = new DbModelBuilder();
new HixDbSchemaConfiguration().MapTable<StudyParentRecord>(builder);
var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();
Database.SetInitializer<DbContext>(null);
using var context = new DbContext(new SqlConnection(), model, true);
Console.WriteLine(context.Set<StudyParentRecord>().ToString());
