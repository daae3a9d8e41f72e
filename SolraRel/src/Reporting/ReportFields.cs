using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolraRel.Reporting
{
    /// <summary>
    /// Base class extension point for example "Test Report" GUI(CSV) logging
    /// </summary>
    public abstract class ReportFields
    {
        /// <summary>
        /// Built once from GetFields and then reused, so every property, caption and value refers
        /// to the same field instances.
        /// </summary>
        ReportField[] _fields;
        Dictionary<string, ReportField> _fieldsMap;


        // Must be implemented in all derivatives
        protected abstract ReportField[] GetFields();

        /// <summary>
        /// Array of @see Report field
        /// </summary>
        public ReportField[] Fields
        {
            get
            {
                if (_fields == null)
                {
                    UpdateFields();
                }

                return _fields;
            }
        }

        void UpdateFields()
        {
            _fields = GetFields();
        }


        /// <summary>
        /// Caption lookup for header-driven reads. Dictionary.Add throws on a duplicate caption, so
        /// captions must be unique within one row type.
        /// </summary>
        void UpdateFieldsMap()
        {
            if (_fields == null)
            {
                UpdateFields();
            }

            var map = new Dictionary<string, ReportField>();
            foreach (var field in _fields)
            {
                map.Add(field.Caption, field);
            }

            _fieldsMap = map;
        }

        /// <summary>
        /// Returns a dictionary of fields indexed by their captions
        /// </summary>
        public Dictionary<string, ReportField> FieldsMap
        {
            get
            {
                if (_fieldsMap == null)
                {
                    UpdateFieldsMap();
                }

                return _fieldsMap;
            }
        }

        /// <summary>
        /// Dump captions as CSV - string
        /// </summary>
        public string CaptionString()
        {
            var sb = new StringBuilder();
            // Throws on an empty field set because Last has no element to return. Commas are
            // placed by reference comparison with the last field.
            var last = Fields.Last();
            foreach (var field in Fields)
            {
                sb.Append(field.Caption);

                if (field != last)
                {
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Dump field values as CSV - string
        /// </summary>
        public override string ToString()
        {
            // Uses the same order and separator as CaptionString, so a header line and its data
            // rows stay in matching columns.
            var sb = new StringBuilder();
            var last = Fields.Last();
            foreach (var field in Fields)
            {
                sb.Append(field.ToString());

                if (field != last)
                {
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Initialize object from CSV line
        /// </summary>
        public void FromString(string csvLine)
        {
            // Fields are filled in declaration order. A field may take several columns, and the
            // value FromValueArray returns moves the cursor past them. Once the values run out,
            // the fields that are left keep their current values.
            var strValues = csvLine.Split(',');

            int j = 0;
            for (int i = 0; i < Fields.Length; i++)
            {
                if (j < strValues.Length)
                {
                    j += Fields[i].FromValueArray(strValues, j);
                }
            }
        }

        /// <summary>
        /// Initialize object from CSV line provided a header line that
        /// contains captions. This may be useful for reading the data if
        /// the fields are not necessarily in the same order.
        /// </summary>
        public void FromStringWithCaptions(string csvLine, string captionString, bool checkFileValidity = true)
        {
            var strCaptions = captionString.Split(',');
            var strValues = csvLine.Split(',');

            // The column count is only checked when asked for. Otherwise only the shorter of the
            // two lists is read.
            if (checkFileValidity 
                && strValues.Length != strCaptions.Length)
            {
                throw new ArgumentException("strValues.Length != strCaptions.Length in " +
                                            strCaptions + "-" + strValues);
            }

            for (int n = Math.Min(strValues.Length, strCaptions.Length), i = 0; i < n; i++)
            {
                var caption = strCaptions[i].Trim();
                // Blank header cells, such as the one a trailing comma leaves, are skipped.
                if (caption == string.Empty)
                {
                    continue;
                }

                // ReSharper disable once RedundantAssignment
                ReportField field;
                if (FieldsMap.TryGetValue(caption, out field))
                {
                    // Skips the extra columns a field consumed. The loop's own increment adds the
                    // final one, so a one-column field moves i by 1. Captions with no matching
                    // field are ignored.
                    i += field.FromValueArray(strValues, i) - 1;
                }
            }
        }

        /// <summary>
        /// Read field data from the args
        /// </summary>
        public void ReadFromData(NavigationAnalysisData data)
        {
            Array.ForEach(Fields, field => field.ReadFromData(data));
        }

        /// <summary>
        /// Calculate averages, medians and other statistics
        /// for the fields that support statsitcs
        /// 
        /// This method should only be called for objects with the same
        /// set of fields.
        /// </summary>
        public void CollectStats(IEnumerable<ReportFields> dataList)
        {
            // Only the number of fields is checked here. Each field's statistics capability is
            // checked per index below.
            foreach (var data in dataList)
            {
                if (data.Fields.Length != Fields.Length)
                {
                    throw new ArgumentException("All ReportFields must have the same fields.");
                }
            }

            for (int i = 0; i < Fields.Length; i++)
            {
                var field = Fields[i] as IStatisticated;
                if (field != null)
                {

                    // Passing null clears this field's statistics before it collects across
                    // dataList, so repeated calls do not add up.
                    field.CollectStats(null); // clear previously collected statistics

                    foreach (var data in dataList)
                    {
                        var field2 = data.Fields[i] as IStatisticated;
                        if (field2 == null)
                        {
                            throw new ArgumentException("All ReportFields must have the same fields.");
                        }

                        field.CollectStats(field2);
                    }
                }
            }
        }
    }
}
