/*
 * Static read-only helpers that pull values from the CommonSettings singleton and hand them to
 * callers, most unchanged and two converted. getMeshQuality buckets the LevelOfDetail slider into
 * steps, and getUnit maps the Unit string to a numeric factor by hashing it and then confirming an
 * exact match against a resource string. No helper caches anything, so each call sees whatever was
 * last set on the shared settings.
 */
namespace ProductSettings
{
    // This class will use for all products 
    public class FusionSetting
    {
        /// <summary>
        /// Maps the LevelOfDetail slider to a quality step from 0 to 4. Levels go in threes, so a
        /// higher level never gives a lower step. For example, the default level 8 gives 2 and 12
        /// gives 3.
        /// </summary>
        public static int getMeshQuality() 
        {
            // Values outside 1 to 15, including 0 and negatives, hit the default and give step 2,
            // the same result as the default level 8, so an unset or bad slider value still yields
            // the middle step.
            switch (CommonSettings.getSettings.LevelOfDetail)
            {
                case 1:
                case 2:
                case 3:
                    return 0;
                case 4:
                case 5:
                case 6:
                    return 1;
                case 7:
                case 8:
                case 9:
                    return 2;
                case 10:
                case 11:
                case 12:
                    return 3;
                case 13:
                case 14:
                case 15:
                    return 4;
                default:
                    return 2;
            }
        }

        public static int getAccuracyLevel()
        {
            return CommonSettings.getSettings.Accuracy;
        }


        public static bool getNormalValue()
        {
            return CommonSettings.getSettings.Normals;
        }

        public static bool getCheckBoxDontShowAtConcertValue()
        {
            return CommonSettings.getSettings.CheckBoxDontShowAtConvert;
        }

        public static bool getFlipYZvalue()
        {
            return CommonSettings.getSettings.Y_Z_Flip;
        }

        public static double getUnit()
        {
            var unitString = CommonSettings.getSettings.Unit;
            // Switches on the string's hash first, then each case compares the full string to a
            // resource entry, so two strings that share a hash cannot be confused. A null Unit
            // hashes to 0, matches no case and returns 1.
            switch (StringHasher.ComputeStringHash(unitString))
            {
                case 4115880384u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(0))
                    {
                        return 1;
                    }
                    break;
                case 3503163398u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(54))
                    {
                        return 0.00001;
                    }
                    break;
                case 3882850346u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(186))
                    {
                        return 393.70078;
                    }
                    break;
                case 2810624126u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(198))
                    {
                        return 0.0109361;
                    }
                    break;
                case 2915358977u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(146))
                    {
                        return 0.000006213;
                    }
                    break;
                case 3312656897u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(38))
                    {
                        return 0.393701;
                    }
                    break;
                case 1509209116u:
                    // Entry 212 is also the default Unit string, so an unchanged setting yields a
                    // factor of 1.
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(212))
                    {
                        return 1;
                    }
                    break;
                case 1886959913u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(120))
                    {
                        return 10000d;
                    }
                    break;
                case 2169284683u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(94))
                    {
                        return 393700.79;
                    }
                    break;
                case 51892444u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(160))
                    {
                        return 10;
                    }
                    break;
                case 910262627u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(78))
                    {
                        return 0.01;
                    }
                    break;
                case 996264821u:
                    if (unitString == (string)ResourceLookup.aJ7UNyXlx(26))
                    {
                        return 0.0328;
                    }
                    break;
                // An unknown hash returns 1 at once, while a known hash whose string comparison
                // fails breaks out to the final return 1, so every unrecognised string gets the
                // same factor.
                default:
                    return 1; //By Default
            }
            return 1;
        }


        public static bool ExportCSVProperty()
        {
            return CommonSettings.getSettings.PropCSVExport;
        }

        public static bool PropertyToPDF()
        {
            return CommonSettings.getSettings.PropertyToPDF;
        }

        /// <summary>
        /// Holds no state; every helper is static, so no instance is needed to call them.
        /// </summary>
        public FusionSetting() { }
    }
}
