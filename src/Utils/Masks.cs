namespace HomeAlarm.Utils
{
    using System;
    using System.Linq;
    using System.Text;

    public static class Masks
    {
        /// <summary>
        /// Strips every marker string from value, e.g. "12.345-6" with markers "." and "-" gives
        /// "123456".
        /// </summary>
        public static string ExtractMarkers(string value, string[] markers)
        {
            string stripped = value;
            foreach (string marker in markers)
            {
                stripped = stripped.Replace(marker, "");
            }
            return stripped;
        }

        /// <summary>
        /// Walks mask and value together: a mask character listed in markers is copied as is, any
        /// other mask position takes the next value character. Stops when either runs out.
        /// </summary>
        public static string MaskValue(string mask, string value, string[] markers)
        {
            StringBuilder builder = new StringBuilder();
            int maskIndex = 0;
            int valueIndex = 0;
            while ((maskIndex < mask.Length) && (valueIndex < value.Length))
            {
                if (markers.Contains<string>(mask[maskIndex].ToString()))
                {
                    builder.Append(mask[maskIndex]);
                    maskIndex++;
                }
                else
                {
                    builder.Append(value[valueIndex]);
                    maskIndex++;
                    valueIndex++;
                }
            }
            // Leftover value is appended only when at least two characters remain; a single
            // leftover character is dropped.
            if ((valueIndex + 1) < value.Length)
            {
                builder.Append(value.Substring(valueIndex));
            }
            return builder.ToString();
        }
    }
}
