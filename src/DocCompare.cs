/*
 * Builds a JSON-like text mapping each element name to its BSON value type, recursing into nested
 * documents, by appending to one shared static string; call ResetResult before each document, then
 * RefineResult on the returned text.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;

namespace MDC2019
{
    public static class DocCompare
    {
        /// <summary>
        /// Every call appends here and never clears it.
        /// </summary>
        public static string result = "{";
        public static string AllElementsType(this IEnumerable<BsonElement> elements)
        {
            
            foreach (var e in elements)
            {
                if (e.Value.IsBsonDocument)
                {
                    result += string.Format("\"{0}\"", e.Name)+ ":{";
                    
                    // The nested call writes into the same field and closes the inner object with
                    // "},".
                    AllElementsType(e.Value.AsBsonDocument.Elements);
                }
                else
                {
                    string typeName = e.Value.GetType().ToString().Replace("MongoDB.Bson.Bson", "");
                    result += string.Format("\"{0}\"", e.Name) + ":" + string.Format("\"{0}\"", typeName) +",";
                }
            }

            // Drops the comma after the last field before closing.
            if (result.EndsWith(","))
            {
                result = result.Substring(0, result.Length - 1);
            }

            result += "},";

            return result;
        }

        public static void ResetResult()
        {
            
            result = "{";
        }

        public static string RefineResult(this string str)
        {
            // For example, "{\"a\":\"Int32\"}," becomes "{\"a\":\"Int32\"}".
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1, 1);
            }

            return str;
        }
    }
}
