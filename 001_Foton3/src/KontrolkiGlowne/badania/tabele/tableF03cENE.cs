using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// F03c form for the ENE variant; it differs only in the protocol table it creates.
    /// </summary>
    public class tableF03cENE : tableF03cForm
    {
        public tableF03cENE(long TREk_1_ID) : base(TREk_1_ID)
        {
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF03cENE(this, _treeID);
        }
    }
}
