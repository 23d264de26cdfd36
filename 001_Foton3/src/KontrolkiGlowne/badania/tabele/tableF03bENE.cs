using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// F03b form for the ENE variant; it differs only in the protocol table it creates.
    /// </summary>
    public class tableF03bENE : tableF03bForm
    {
        public tableF03bENE(long TREk_1_ID) : base(TREk_1_ID)
        {
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF03bENE(this, _treeID);
        }
    }
}
