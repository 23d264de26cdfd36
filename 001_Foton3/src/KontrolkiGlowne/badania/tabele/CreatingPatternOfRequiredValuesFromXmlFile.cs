/*
 * Loads a language-specific XML file of required-value patterns and builds a lookup from table
 * enum value to pattern name to a list of RequiredValues. The constructor reads the document and
 * builds the dictionary straight away. OrForGivenKeyListContainAppropriateValue then reports
 * whether a table's named pattern, or its "default" pattern, holds an entry whose TagName equals a
 * given string.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Foton3;
using Foton3.Properties;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;
using foton3.resource;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class CreatingPatternOfRequiredValuesFromXmlFile
    {
        private XmlDocument xmldocument;
        private Dictionary<TableAndElements, Dictionary<string, List<RequiredValues>>> lexiconOfStandardsRequiredValues;

        public Dictionary<TableAndElements, Dictionary<string, List<RequiredValues>>> DicTest
        {
            get { return lexiconOfStandardsRequiredValues; }           
        }

        public XmlDocument XmlDocument { get { return xmldocument; } }

        public CreatingPatternOfRequiredValuesFromXmlFile()
        {
            // The file name carries the current interface language; this must run before the next
            // line, which reads xmldocument.
            xmldocument = Zasoby.WczytaniePlikuZeWzorcamiWymaganychWartosci($"WzorceWymaganychWartosciDlaTabel_{Program.interfaceLang.WczytajJezyk()}.xml");
            this.lexiconOfStandardsRequiredValues = UtworzenieSlownikaZWymaganymiWartosciami();
        }

        private TableAndElements PobranieOdpowiedniejNazwyTabeli(string id)
        {
            TableAndElements typeOfKey;
            // The id is parsed to int first, which throws on non-numeric text; the bool result is
            // ignored, so an id not defined in TableAndElements yields the enum's default value.
            KlasaPomocnicza.IfCanToEnum<TableAndElements>(KlasaPomocnicza.ReturnType<int>(id), out typeOfKey);
            return typeOfKey;
        }

        private Dictionary<string, List<RequiredValues>> AddElementToList(ref XmlNode node)
        {
            Dictionary<string, List<RequiredValues>> dicOfPatterns = new Dictionary<string, List<RequiredValues>>();
            for (int j = 0; j < node.ChildNodes.Count; j++)
            {
                XmlNode nodePattern = node.ChildNodes[j];
                if (nodePattern.LocalName == "Pattern")
                {
                    // Only children named Pattern are used, keyed by their value attribute; two
                    // with the same value make Add throw ArgumentException.
                    dicOfPatterns.Add(nodePattern.Attributes.GetNamedItem("value").Value, CollectReqValues(ref nodePattern));
                }
            }
            return dicOfPatterns;
        }

        private List<RequiredValues> CollectReqValues(ref XmlNode node)
        {
            List<RequiredValues> collectionOfReqValues = new List<RequiredValues>();
            for (int j = 0; j < node.ChildNodes.Count; j++)
            {
                List<string> col = new List<string>();
                XmlNode node2 = node.ChildNodes[j];
                for (int k = 0; k < node2.Attributes.Count; k++)
                {
                    // The order of attributes in the XML decides the order of the list passed to
                    // RequiredValues.
                    col.Add(node2.Attributes[k].Value);
                }
                collectionOfReqValues.Add(new RequiredValues(col));
            }
            return collectionOfReqValues;
        }

        private Dictionary<TableAndElements, Dictionary<string, List<RequiredValues>>> UtworzenieSlownikaZWymaganymiWartosciami()
        {
            Dictionary<TableAndElements, Dictionary<string, List<RequiredValues>>> dicOfPatternForTables = new Dictionary<TableAndElements, Dictionary<string, List<RequiredValues>>>();
            XmlNodeList lstTableNode = xmldocument.GetElementsByTagName("Table");
            for (int i = 0; i < lstTableNode.Count; i++)
            {
                TableAndElements typeOfKey = PobranieOdpowiedniejNazwyTabeli(lstTableNode[i].Attributes["id"].Value);
                XmlNode node = lstTableNode[i];
                // Only the first Table for a key is kept; later ones with the same key, including
                // undefined ids that all map to the default value, are skipped.
                if (!dicOfPatternForTables.ContainsKey(typeOfKey))
                {
                    dicOfPatternForTables.Add(typeOfKey, AddElementToList(ref node));
                }
            }
            return dicOfPatternForTables;
        }

        public bool OrForGivenKeyListContainAppropriateValue(TableAndElements key, string searchedValue, string patternToUse)
        {
            try
            {
                bool value = false;
                Dictionary<string, List<RequiredValues>> kkk = this.lexiconOfStandardsRequiredValues[key];
                List<RequiredValues> tempColl;
                // If patternToUse is absent the "default" pattern is used; if that is absent too,
                // tempColl stays null and the loop throws, which the catch turns into false.
                if (!kkk.TryGetValue(patternToUse, out tempColl))
                    kkk.TryGetValue("default", out tempColl);

                foreach (var v in tempColl)
                {
                    if (v.TagName.Equals(searchedValue))
                        value = true;
                }
                return value;
            }
            catch (Exception ex)
            {
                // A missing table key also ends here, so callers get false for both a failure and
                // a non-match.
                Logger.LogError($"{ex.Message} key: {key.ToString()}");
                return false;
            }
            
        }
    }
}
