/*
 * Static helpers that parse numbers out of text without throwing, cut strings from either end, and
 * format lengths as feet, inches and sixteenths of an inch. Others split radian angles into
 * degree, minute and second parts. The parsers gate Convert calls with IsNumeric and return 0 on
 * anything they cannot read. ToNearestSixteenth indexes the fractions table by a rounded count of
 * sixteenths to build its text. Most methods catch their own exceptions and return a fixed
 * fallback such as 0, "0" or "BAD".
 */
using System;

namespace CyviNia
{
    public static class Helpers
    {
        /// <summary>
        /// Index n holds the text for n sixteenths of an inch, padded with a space on each side;
        /// index 0 has no text, so a whole inch shows no fraction, and the table stops at 15.
        /// </summary>
        private static readonly String[] fractions = new string[]{"",
            " 1/16 ",  " 1/8 ",  " 3/16 ",  " 1/4 ",  " 5/16 ",  " 3/8 ",  " 7/16 ",  " 1/2 ",  " 9/16 ",  " 5/8 ",  " 11/16 ",  " 3/4 ",  " 13/16 ",  " 7/8 ",  " 15/16 "};

        public static double GetValidDouble(string s)
        {
            try
            {
                if (!string.IsNullOrEmpty(s))
                {
                    if (IsNumeric(s))
                    {
                        return Convert.ToDouble(s);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return 0.0;
        }

        /// <summary>
        /// Whole-number text goes through Convert.ToInt16, so values outside -32768 to 32767 throw
        /// and give 0. Text with a '.' or ',' is parsed as a double and truncated toward zero; with
        /// '.' as the culture's decimal point, "7.9" gives 7 and "-7.9" gives -7.
        /// </summary>
        public static int GetValidInt16(string s)
        {
            try
            {
                if (s != String.Empty || s != null)
                {
                    if (IsNumeric(s))
                    {
                        if (!s.Contains(".") && !s.Contains(","))
                        {
                            return Convert.ToInt16(s);
                        }
                        else
                        {
                            if (s.Contains("."))
                            {
                                return (int)Convert.ToDouble(s);
                            }
                            else if (s.Contains(","))
                            {
                                return (int)Convert.ToDouble(s.Replace(",","."));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Same steps as GetValidInt16 but with Convert.ToInt32 and an Int32 cast; whole values
        /// beyond the Int32 range throw inside and give 0.
        /// </summary>
        public static Int32 GetValidInt32(string s)
        {
            try
            {
                if (s != String.Empty || s != null)
                {
                    if (IsNumeric(s))
                    {
                        if (!s.Contains(".") && !s.Contains(","))
                        {
                            return Convert.ToInt32(s);
                        }
                        else
                        {
                            if (s.Contains("."))
                            {
                                return (Int32)Convert.ToDouble(s);
                            }
                            else if (s.Contains(","))
                            {
                                return (Int32)Convert.ToDouble(s.Replace(",", "."));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return 0;
        }

        /// <summary>
        /// Values of the listed numeric types and Boolean count as numeric without parsing, null
        /// and DateTime never do, and anything else counts only if Double.Parse accepts its text
        /// under the current culture.
        /// </summary>
        public static bool IsNumeric(Object Expression)
        {
            if (Expression == null || Expression is DateTime)
            {
                return false;
            }

            if (Expression is Int16 || Expression is Int32 || Expression is Int64 || Expression is Decimal || Expression is Single || Expression is Double || Expression is Boolean)
            {
                return true;
            }
            try
            {
                if (Expression is string)
                {
                    Double.Parse(Expression as string);
                }
                else
                {
                    Double.Parse(Expression.ToString());
                }
                return true;
            }
            catch { } // just dismiss errors but return false
            return false;
        }

        /// <summary>
        /// Returns the last length characters, or the whole string when it is shorter:
        /// "abcdef".Right(2) is "ef" and "ab".Right(5) is "ab". A negative length reaches Substring
        /// and throws.
        /// </summary>
        public static string Right(this string str, int length)
        {
            if (str.Length < length)
            {
                return str.Substring(0, str.Length);
            }
            else
            {
                return str.Substring(str.Length - length, length);
            }
        }

        /// <summary>
        /// Returns the first length characters, or the whole string when it is shorter:
        /// "abcdef".Left(2) is "ab".
        /// </summary>
        public static string Left(this string str, int length)
        {
            if (str.Length < length)
            {
                return str.Substring(0, str.Length);
            }
            else
            {
                return str.Substring(0, length);
            }
        }

        /// <summary>
        /// Converts a floating point number to a value rounded to the nearest
        /// 16th.
        /// </summary>
        public static string ToNearestSixteenth(double val, bool useTicks, bool isFeet)
        {
            // With isFeet true val is taken as feet, otherwise as inches. The sign is set aside
            // and the magnitude split into whole feet, whole inches and a count of sixteenths.
            // Math.Round sends exact halves to the even neighbour, and a count of 16 carries into
            // the inches. Any exception returns "BAD".
            try
            {
                // we'll need to put the negative sign back on later if it
                // was there originally.
                string retval = "";
                string neg_str = "";
                if (val < 0) { neg_str = "-"; }
                val = Math.Abs(val);

                // we need to deal with exact between numbers because of floating point weirdness
                if (Math.Abs((val - Math.Truncate(val))) < .3334 && Math.Abs((val - Math.Truncate(val))) > .3329)
                {
                    val = val + .0001;
                }
                double whole_feet = 0; double inches = 0; double fraction = 0;
                if (isFeet)
                {
                    // this branch is used to display whole numbers in feet that are
                    // truncated to the nearest 16th.
                    whole_feet = Math.Truncate(val);
                    // Example: 2.53 feet gives whole_feet 2 and inches 30.36 % 12 = 6.36. The
                    // fraction 0.36 / 0.0625 = 5.76 rounds to 6 sixteenths, so with ticks the text
                    // is 2'-6 3/8 followed by the inch mark.
                    inches = val * 12;
                    inches = inches % 12;
                    fraction = inches - Math.Truncate(inches);
                    inches = Math.Truncate(inches);
                    // this rounds the fraction to 16ths
                    fraction = Math.Round((fraction / .0625));
                    if (fraction == 16)
                    {
                        fraction = 0;
                        inches = inches + 1;
                    }
                }
                else
                {
                    // Here val is inches: 30.5 gives whole_feet 2.54, inches 6 and 0.5 / 0.0625 =
                    // 8 sixteenths, shown without ticks as 2-6 1/2. whole_feet keeps its fraction
                    // until Math.Truncate is applied when formatting.
                    whole_feet = val / 12;
                    inches = val % 12;
                    fraction = inches - Math.Truncate(inches);
                    inches = Math.Truncate(inches);
                    // this rounds the fraction to 16ths
                    fraction = Math.Round((fraction / .0625));
                    if (fraction == 16)
                    {
                        fraction = 0;
                        inches = inches + 1;
                    }
                }
                // a sixteenth that rounds up to a whole inch can carry into the feet
                if (inches == 12)
                {
                    inches = 0;
                    whole_feet = whole_feet + 1;
                }

                // The feet part is compared as text to "0", so only values under one foot take the
                // inch-only formats. When the inches are also 0 only the fraction text is
                // returned, so 0.25 inches gives " 1/4 ".
                if (Math.Truncate(whole_feet).ToString().Trim() == "0")
                {
                    if (inches.ToString().Trim() == "0")
                    {
                        if (useTicks)
                        {
                            retval = neg_str + fractions[Convert.ToInt32(fraction)] + "\"";
                        }
                        else
                        {
                            retval = neg_str + fractions[Convert.ToInt32(fraction)];
                        }
                    }
                    else
                        if (fractions[Convert.ToInt32(fraction)].Trim().Length == 0)
                        {
                            // show a whole inch
                            if (useTicks)
                            {
                                retval = neg_str + inches.ToString() + "\"";
                            }
                            else
                            {
                                retval = neg_str + inches.ToString();
                            }
                        }
                        else
                        {
                            if (useTicks)
                            {
                                retval = neg_str + inches.ToString() + fractions[Convert.ToInt32(fraction)] + "\"";
                            }
                            else
                            {
                                retval = neg_str + inches.ToString() + fractions[Convert.ToInt32(fraction)];
                            }
                        }
                }
                else
                {
                    // From one foot up the inches are always shown, even 0, so 36 inches with
                    // ticks gives 3'-0".
                    if (useTicks)
                    {
                        retval = neg_str + Math.Truncate(whole_feet).ToString() + "'-" + inches.ToString() + fractions[Convert.ToInt32(fraction)] + "\"";
                    }
                    else
                    {
                        retval = neg_str + Math.Truncate(whole_feet).ToString() + "-" + inches.ToString() + fractions[Convert.ToInt32(fraction)];
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                return "BAD";
            }
        }

        public static Boolean IsEven(int value)
        {
            return (value % 2 == 0) ? true : false;
        }

        /// <summary>
        /// Returns true when the tangent of rad is infinite or lies within 10000 of a listed value.
        /// Magnitudes are compared, so large negative tangents match too. Any other result,
        /// including NaN, gives false.
        /// </summary>
        public static bool TanAngleIsInfinity(double rad)
        {
            try
            {
                double tangle = Math.Tan(rad);

                // these are the pi/2 radians tan angles
                if (Math.Abs((Math.Abs(tangle) - 16331778728383840.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 5443926242796200.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 3266355745676770.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 2333111246911980.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 1814642080931540.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 408181536177674.0)) < 10000) { return true; }
                // the same angles as a 64-bit runtime computes them
                if (Math.Abs((Math.Abs(tangle) - 16331239353195370.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 5443746451065123.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 3266247870639074.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 2333034193313624.0)) < 10000) { return true; }
                if (Math.Abs((Math.Abs(tangle) - 1814582150355041.0)) < 10000) { return true; }

                if (Double.IsInfinity(tangle)) { return true; }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Unreadable fields count as 0 through GetValidDouble. The parts are summed, so 30, 15 and
        /// 36 give 30 + 0.25 + 0.01 = 30.26, and -30, 15 and 0 give -29.75.
        /// </summary>
        public static double AngleFromDegMinSecTextFields(string sD, string sM, string sS)
        {
            try
            {
                double d = Helpers.GetValidDouble(sD);
                double m = Helpers.GetValidDouble(sM)/60;
                double s = Helpers.GetValidDouble(sS)/3600;
                return d + m + s;
            }
            catch (Exception ex)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Math.Floor rounds down, so 1 radian (57.2958 degrees) gives "57" and -0.1 radian (-5.73
        /// degrees) gives "-6".
        /// </summary>
        public static string DegreesFromRadianAngle(double angle)
        {
            return Math.Floor((angle * 180 / Math.PI)).ToString();
        }

        public static string MinutesFromRadianAngle(double angle)
        {
            try
            {
                double tempDeg = angle * 180 / Math.PI;
                // The fraction of a degree times 60, floored: 1 radian leaves 0.29578 degrees,
                // times 60 is 17.75, giving "17".
                double mins = Math.Floor((tempDeg - Math.Floor(tempDeg)) * 60);
                return mins.ToString();
            }
            catch(Exception ex)
            {
                return "0";
            }
        }

        public static string SecondsFromRadianAngle(double angle)
        {
            try
            {
                double tempDeg = angle * 180 / Math.PI;
                double mins = (tempDeg - Math.Floor(tempDeg)) * 60;
                // Seconds come from the fraction left after whole minutes and are rounded rather
                // than floored: for 1 radian, 0.7468 minutes times 60 is 44.8, giving "45".
                double seconds = Math.Round((mins - Math.Floor(mins)) * 60);
                return seconds.ToString();
            }
            catch (Exception ex)
            {
                return "0";
            }
        }

        /// <summary>
        /// Scales up, floors and scales back, so 3.14159 with 2 places becomes 314.159, floored to
        /// 314, then 3.14. The ArgumentExceptions for a negative number or decimalPlaces are caught
        /// by this method's own handler, which returns 0.0.
        /// </summary>
        public static double RoundDownPositiveNumbers(double number, int decimalPlaces)
        {
            try
            {
                if ( number < 0.0 )
                {
                    throw new ArgumentException("number must be >= 0.0");
                }
                if ( decimalPlaces < 0 )
                {
                    throw new ArgumentException("decimalPlaces must be >= 0");
                }
                return Math.Floor( number * Math.Pow(10,decimalPlaces) ) / Math.Pow(10,decimalPlaces);
            }
            catch (Exception ex)
            {
                return 0.0;
            }
        }
    }
}
