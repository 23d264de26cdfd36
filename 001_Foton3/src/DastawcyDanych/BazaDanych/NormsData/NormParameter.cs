/*
 * Holds one norm's id and name, its type and subtype ids and names, and a list of required values.
 * Each required value pairs a value kind with a comparison sign and a float limit, and sorts by
 * its Order field.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Foton3.DastawcyDanych.BazaDanych.NormsData
{
    public class NormParameter
    {
        public int NormID;
        public string NormName;
        public int TypID;
        public string TypName;
        public int SubTypeID;
        public string SubTypeName;
        public List<RequiredValues> values = new List<RequiredValues>();

        public class RequiredValues : IComparable
        {
            public enum RequiredValueType { ROW_AverageE, ROW_UGR, ROW_Ra, ROW_Uy }
            public enum Sign { Bigger = 1, BiggerEqual = 2, Lower = 3, LowerEqual = 4 }

            public int ReqID;
            public RequiredValueType typ;
            public string RequiredValueName;            
            public Sign REQ_Sign;
            public float Value;
            public int Order;

            /// <summary>
            /// Sorts by Order, ascending: Order 2 against 5 returns -1. Any argument that is not a
            /// RequiredValues, null included, compares as equal (0).
            /// </summary>
            public int CompareTo(Object obj)
            {
                if (obj is RequiredValues)
                {
                    if (this.Order > ((RequiredValues)obj).Order) return 1;
                    else if (this.Order == ((RequiredValues)obj).Order) return 0;
                    else return -1;
                }
                else return 0;
            }

        }

    }
}
