// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader, which no registry here serves: only the members AB calls, with the parsing handed to CsvHelper.
using System.Globalization;
using System.IO;
using CsvHelper;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader
    {
        CsvParser parser;
        string[] headers, record, first;
        int fieldCount;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            parser = new CsvParser(reader, CultureInfo.InvariantCulture);
            first = parser.Read() ? parser.Record : new string[0];
            fieldCount = first.Length;
            if (hasHeaders)
            {
                headers = first;
                first = null;
            }
        }

        public int FieldCount
        {
            get { return fieldCount; }
        }

        public string[] GetFieldHeaders()
        {
            return headers;
        }

        public bool ReadNextRecord()
        {
            record = first ?? (parser.Read() ? parser.Record : null);
            first = null;
            return record != null;
        }

        public string this[int field]
        {
            // A record with fewer fields than asked throws IndexOutOfRangeException here, where
            // LumenWorks by default throws its MissingFieldCsvException.
            get { return record[field]; }
        }
    }
}
