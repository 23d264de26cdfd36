/*
 * Builds the table of contents by filing test table patterns under numbered groups.
 * createSortedDictionary walks each research group, expands it into its test patterns, and adds
 * each pattern to the Group whose id is that research group's number, creating the Group with a
 * title from the interface language on first use. The result is kept in the static field and also
 * returned, ordered by ascending group id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Foton3.DastawcyDanych.Protocol
{
    public class Group
    {
        public int id;
        public string text;
        public List<TableAndElements> elementy;

        public Group(int _id, string _text)
        {
            id = _id;
            text = _text;
            elementy = new List<TableAndElements>();
        }

        /// <summary>
        /// Gives false instead of throwing when the list has been set to null.
        /// </summary>
        public bool Contains(TableAndElements element)
        {
            if (elementy != null && elementy.Contains(element))
                return true;

            return false;
        }
    }

    public static class CreateTableOfContents
    {
        /// <summary>
        /// Replaced with a new dictionary on each createSortedDictionary call.
        /// </summary>
        public static SortedDictionary<int, Group> sortedDictionary;
        public static SortedDictionary<int, Group> createSortedDictionary()
        {
            sortedDictionary = new SortedDictionary<int, Group>();

            foreach (var element in ProtocolClassTableAndElements.CreateAllResearchGroup())
            {
                var test = ProtocolClassTableAndElements.CreatePatternForTest(element);

                for (int i = 0; i < test.Count; i++)
                {
                    int groupId;
                    var groupIdString = ProtocolClassTableAndElements.GetNumberOfGroup(element).ToString();

                    // Patterns whose group number does not parse as an int are left out.
                    if (int.TryParse(groupIdString, out groupId))
                    {                        
                        Group group;
                        if (sortedDictionary.TryGetValue(groupId, out group))
                        {
                            group.elementy.Add(test[i]);
                        }
                        else
                        {
                            // For group 3 the section is "Group" and the key is "Group3", with
                            // "Group3" also passed as the third argument.
                            var text = Program.interfaceLang.ReadString("Group", "Group" + groupId.ToString(), "Group" + groupId.ToString());
                            Group _group = new Group(groupId, text);
                            _group.elementy.Add(test[i]);
                            sortedDictionary.Add(groupId, _group);
                        }                                                
                    }
                    
                }            
            }

            return sortedDictionary;
        }
    }
}
