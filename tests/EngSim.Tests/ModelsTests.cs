/*
 * Checks that YS_Models returns a different model table for build 94 than for build 93, and that
 * an unmapped engine-size code gives "Unknown".
 */
using Xunit;

namespace EngSim.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void build_94_switches_the_model_table_and_unknown_groups_say_so()
        {
            YS_Models.models models = new YS_Models.models();

            Assert.Equal("60HZ_1P_10KW", models.Get_YS_Models(93)[1]);
            Assert.Equal("60HZ_1P_7KW", models.Get_YS_Models(94)[1]);
            Assert.Equal("D30Kw_2_2L", models.Get_Duality_Engine_Size(6));
            Assert.Equal("Unknown", models.Get_Duality_Engine_Size(18));
        }
    }
}
