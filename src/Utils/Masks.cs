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
        public static string ExtractMarkers(string value, string[] masks)
        {
            string str = value;
            foreach (string str2 in masks)
            {
                str = str.Replace(str2, "");
            }
            return str;
        }

        /// <summary>
        /// Walks mask and value together: a mask character listed in masks is copied as is, any
        /// other mask position takes the next value character. Stops when either runs out.
        /// </summary>
        public static string MaskValue(string mask, string value, string[] masks)
        {
            StringBuilder builder = new StringBuilder();
            int index = 0;
            int num2 = 0;
            while ((index < mask.Length) && (num2 < value.Length))
            {
                if (masks.Contains<string>(mask[index].ToString()))
                {
                    builder.Append(mask[index]);
                    index++;
                }
                else
                {
                    builder.Append(value[num2]);
                    index++;
                    num2++;
                }
            }
            // Leftover value is appended only when at least two characters remain; a single
            // leftover character is dropped.
            if ((num2 + 1) < value.Length)
            {
                builder.Append(value.Substring(num2));
            }
            return builder.ToString();
        }
    }
}
