/*
 * Turns the literal text "null" into an empty string and returns any other value unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DordaVik
{
    partial class DataImoport
    {
        //判断返回值是否为null
        private string convertArrayNull(string arrayValue)
        {
            string result = string.Empty;
            // Only the exact, case-sensitive text matches; a real null reference is returned as
            // null.
            if (arrayValue == "null")
            {
                result = "";
            }
            else
            {
                result = arrayValue;
            }
            return result;

        }

    }
}
