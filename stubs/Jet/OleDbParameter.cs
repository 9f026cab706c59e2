// Stand-in for System.Data.OleDb (Jet/Access): positional '?' parameters, as OleDb has them.
// Only the members the program calls. A DateTime value is passed as the text the database keeps.
using System;
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public string ParameterName;
        public object Value;

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }
    }
}
