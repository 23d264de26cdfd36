using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// F03a form for the GOR variant; it differs only in the protocol table it creates.
    /// </summary>
    public class tableF03aGOR : tableF03aForm
    {
        public tableF03aGOR(long TREk_1_ID) : base(TREk_1_ID)
        {
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF03aGOR(this, _treeID);
        }
    }
}
