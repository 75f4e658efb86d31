/*
 * Lists, in numeric order, the SQL script file names for the database: one create script followed
 * by seventeen update scripts, numbers 02 to 18.
 */
namespace JalvoNix.Home.Database
{
    public class ScriptInfo
    {
        /// <summary>
        /// Creates or upgraded script files.
        /// </summary>
        public static string[] ScriptFileNames = new string[]
        {
            "aps_miniplus_home_01_create.sql",
            "aps_miniplus_home_02_update.sql",
            "aps_miniplus_home_03_update.sql",
            "aps_miniplus_home_04_update.sql",
            "aps_miniplus_home_05_update.sql",
            "aps_miniplus_home_06_update.sql",
            "aps_miniplus_home_07_update.sql",
            "aps_miniplus_home_08_update.sql",
            "aps_miniplus_home_09_update.sql",
            "aps_miniplus_home_10_update.sql",
            "aps_miniplus_home_11_update.sql",
            "aps_miniplus_home_12_update.sql",
            "aps_miniplus_home_13_update.sql",
            "aps_miniplus_home_14_update.sql",
            "aps_miniplus_home_15_update.sql",
            "aps_miniplus_home_16_update.sql",
            "aps_miniplus_home_17_update.sql",
            "aps_miniplus_home_18_update.sql"
        };

        /// <summary>
        /// Does nothing beyond the base constructor; ScriptFileNames is static, so it can be read
        /// without creating an instance.
        /// </summary>
        public ScriptInfo() : base()
        {
        }
    }
}
