/*
 * Checks that Global.CustomContains finds a search text inside a name regardless of case and
 * accents, and turns off parallel test runs for the whole test assembly.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PokedexMobile.Tests
{
    public class SearchRulesTests
    {
        [Theory]
        [InlineData("Pokémon", "pokemon", true)]
        [InlineData("Électhor", "ELECT", true)]
        [InlineData("Bulbizarre", "salamèche", false)]
        public void NameMatchIgnoresCaseAndAccents(string name, string search, bool found)
        {
            Assert.Equal(found, Global.CustomContains(name, search));
        }
    }
}
