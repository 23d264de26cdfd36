using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// F04b form for the GOR variant; it differs only in the protocol table it creates.
    /// </summary>
    public class tableF04bGOR : tableF04bForm
    {
        public tableF04bGOR(long TREk_1_ID) : base(TREk_1_ID)
        {
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF04bGOR(this, _treeID);
        }
    }
}
