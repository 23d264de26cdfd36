/*
 * Copies each norm listed in the program's norms database into the protocol's own connection,
 * which the constructor does only when creatNew is true, after CreateStructure runs.
 */
using System.Data;
using Foton3.DastawcyDanych.BazaDanych.NormsData;
using System.Data.SQLite;

namespace Foton3.DastawcyDanych.Protocol
{
	public class ProtocolNormsDataHandler: ProgramNormsDataHandler
	{
		classProtokol _owner;
		public ProtocolNormsDataHandler(classProtokol owner, bool creatNew) : base(owner.Conneciton)
		{
			_owner=owner;
			if (creatNew) {
				ImportNormsFromProgram();
			}
		}
		
		public void ImportNormsFromProgram() {
			CreateStructure();
			foreach (DataRow norm in Program.bazaDanych.normsDatabase.NormsData_GetNormsList().Rows) {
				// Each norm is fetched as a separate DataSet copy by its ID.
				DataSet daneNormy=Program.bazaDanych.normsDatabase.NormsData_GetCopyOfNorm(norm["NORk_1_ID"].ToString());
				AddNorm(daneNormy);
			}
		}
	}
}
