/*
 * Holds the application's title and a list of named text settings, and writes the whole object as
 * JSON to BasedForm.AppConfigFileName after each change. A lookup by name that finds nothing
 * stores the default and writes it out, so the file gains an entry the first time a setting is
 * read. The typed getters read through GetParameterValue and parse the text. Saves go through
 * DeleteParameter, so each name keeps a single entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Components
{
    public class AppConfig
    {
        public AppConfig()
        {
            Title = "APPLICATION_TITLE";
        }
        public String Title { set; get; }
        /// <summary>
        /// Null until the first save or read creates it. Keys are compared with ==, so matching is
        /// exact and case-sensitive.
        /// </summary>
        public List<KeyValuePair<String, String>> Parameters { set; get; }

        /// <summary>
        /// Deletes the earlier entries with this name, then appends the new pair and rewrites the
        /// file. DeleteParameter also writes the file, so each save writes it twice.
        /// </summary>
        public void SaveParameter(String parameterName, String parameterValue)
        {
            if (Parameters == null)
            {
                Parameters = new List<KeyValuePair<string, string>>();
            }
            this.DeleteParameter(parameterName);

            KeyValuePair<String, String> param = new KeyValuePair<string, string>(parameterName, parameterValue);
            Parameters.Add(param);

            var content = AppUtils.Default.FromObjectToJsonString(this);
            File.WriteAllText(BasedForm.AppConfigFileName, content);
        }

        public void DeleteParameter(String parameterName)
        {
            if (Parameters != null && Parameters.Count > 0)
            {
                // RemoveAt(i--) steps the index back so the element that slides into slot i is
                // checked too: for keys a, b, a and name a, the removal at 0 brings i back to 0, b
                // stays, and the last a is then removed at index 1.
                for (int i = 0; i < Parameters.Count; i++)
                {
                    if (Parameters[i].Key == parameterName)
                        Parameters.RemoveAt(i--);
                }
                // The file is written only when the list had entries; with a null or empty list
                // nothing is written.
                var content = AppUtils.Default.FromObjectToJsonString(this);
                File.WriteAllText(BasedForm.AppConfigFileName, content);
            }
        }

        public List<int> GetListOfInteger(String parameterName)
        {
            // An empty stored value splits into one empty item, and Int32.Parse throws on it, as
            // it does on any item that is not a number.
            String[] items = Get(parameterName, "10,20,30,40,50,100,200,500,1000,2000").Split(',');
            List<int> values = new List<int>();
                
            foreach(var item in items)
            {
                values.Add(Int32.Parse(item));
            }

            return values;
        }

        public String GetParameterValue(String parameterName, String defaultValue = null)
        {
            if (Parameters == null)
            {
                Parameters = new List<KeyValuePair<string, string>>();
            }
            String value = null;
            foreach (KeyValuePair<String, String> param in Parameters)
            {
                if (param.Key == parameterName)
                {
                    value = param.Value;
                    break;
                }
            }
            // A stored pair whose value is null also counts as missing, and the default, even a
            // null one, is then saved.
            if (value == null)
            {
                value = defaultValue;
                this.SaveParameter(parameterName, defaultValue);
            }

            return value;
        }

        public String Get(String parameterName, string defaultValue)
        {
            return GetParameterValue(parameterName, defaultValue == null ? "" : defaultValue);
        }

        /// <summary>
        /// The default is stored as text on first read. If the stored text does not parse, the
        /// result is defaultValue; stored "abc" reads as the default.
        /// </summary>
        public int GetInt(String parameterName, int defaultValue)
        {
            String stringValue = GetParameterValue(parameterName, defaultValue.ToString());
            int value = defaultValue;
            if (!Int32.TryParse(stringValue, out value)) value = defaultValue;
            return value;
        }
        public long GetLong(String parameterName, long defaultValue)
        {
            String stringValue = GetParameterValue(parameterName, defaultValue.ToString());
            long value = defaultValue;
            if (!long.TryParse(stringValue, out value)) value = defaultValue;
            return value;
        }
        public Double GetDouble(String parameterName, double defaultValue)
        {
            String stringValue = GetParameterValue(parameterName, defaultValue.ToString());
            Double value = defaultValue;
            if (!Double.TryParse(stringValue, out value)) value = defaultValue;
            return value;
        }
    }
}
