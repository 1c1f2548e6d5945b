/*
 * Tests for BasicAuthenticationProperties that check which properties a property grid would show
 * and mask, what ToString reports, and when IsModified becomes true. Every instance comes from
 * Loaded, which gives each current value the same original, so an instance starts unmodified until
 * a test edits it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Xunit;

namespace Teldemex.Viewer.Install
{
    public class BasicAuthenticationPropertiesTests
    {
        /// <summary>
        /// Takes user name, password, token user name and token password in that order; any fewer
        /// than four values throws IndexOutOfRangeException.
        /// </summary>
        private static BasicAuthenticationProperties Loaded(params string[] v)
        {
            return new BasicAuthenticationProperties
            {
                UserName = v[0], Password = v[1], TokenUserName = v[2], TokenPassword = v[3],
                OriginalUserName = v[0], OriginalPassword = v[1], OriginalTokenUserName = v[2], OriginalTokenPassword = v[3]
            };
        }

        [Fact]
        public void GridShowsOnlyTheFourMaskedCredentials()
        {
            // Filtering on BrowsableAttribute.Yes keeps only grid-visible properties, so the exact
            // list on the next line shows the four Original properties are hidden.
            var shown = TypeDescriptor.GetProperties(typeof(BasicAuthenticationProperties), new Attribute[] { BrowsableAttribute.Yes }).Cast<PropertyDescriptor>().ToList();
            Assert.Equal(new[] { "User Name", "Password", "Token User Name", "Token Password" }, shown.Select(p => p.DisplayName));
            Assert.All(shown, p => Assert.True(((PasswordPropertyTextAttribute)p.Attributes[typeof(PasswordPropertyTextAttribute)]).Password));
        }

        [Fact]
        public void ConfiguredOnlyWhenAllFourAreSet()
        {
            Assert.Equal("Configured", Loaded("u", "p", "tu", "tp").ToString());
            for (int i = 0; i < 4; i++)
            {
                var values = new[] { "u", "p", "tu", "tp" };
                // Even slots get null and odd slots an empty string, so each of the four values is
                // blanked in turn while the other three stay set.
                values[i] = i % 2 == 0 ? null : "";
                Assert.Equal("Not Configured", Loaded(values).ToString());
            }
        }

        [Fact]
        public void ModifiedWhenAnyValueDiffersFromItsOriginal()
        {
            // Token password starts as null, and the last edit sets it to an empty string, so null
            // and empty count as different values.
            Assert.False(Loaded("u", "p", "tu", null).IsModified);
            var edits = new Action<BasicAuthenticationProperties>[] { p => p.UserName = "x", p => p.Password = "x", p => p.TokenUserName = "x", p => p.TokenPassword = "" };
            foreach (var edit in edits)
            {
                var properties = Loaded("u", "p", "tu", null);
                edit(properties);
                Assert.True(properties.IsModified);
            }
        }
    }
}
