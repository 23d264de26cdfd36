/*
 * Defines a serializable tree whose root is an Element. Each Element pairs a tree object with its
 * parent's ID, two dictionaries that map TableAndElements keys to DataTables, and a list of child
 * Elements, so a whole subtree and its per-table data can be serialized together.
 */
using System;

namespace Foton3.KontrolkiGlowne.navigationBar
{
	[Serializable]
	class treeClipboardStructureClass
	{
		public Element root;

		[Serializable]
		public class Element
		{
			public Foton3.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject obiekt;
			/// <summary>
			/// The -1 initializer is always overwritten, because the only constructor assigns the
			/// Parent argument.
			/// </summary>
			public long parentID = -1;
			public System.Collections.Generic.Dictionary<Foton3.DastawcyDanych.Protocol.TableAndElements, System.Data.DataTable> wyniki = new System.Collections.Generic.Dictionary<Foton3.DastawcyDanych.Protocol.TableAndElements, System.Data.DataTable>();
			public System.Collections.Generic.Dictionary<Foton3.DastawcyDanych.Protocol.TableAndElements, System.Data.DataTable> raportSettings = new System.Collections.Generic.Dictionary<Foton3.DastawcyDanych.Protocol.TableAndElements, System.Data.DataTable>();
            public System.Collections.Generic.List<Element> Children = new System.Collections.Generic.List<Element>();

            public Element(long Parent, Foton3.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject Obiekt)
			{
				parentID = Parent;
				obiekt = Obiekt;
			}
		}
	}
}
