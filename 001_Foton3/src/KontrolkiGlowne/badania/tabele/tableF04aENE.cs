using Foton3.DastawcyDanych.Protocol.Table;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// F04a form for the ENE variant; it differs only in the protocol table it creates.
    /// </summary>
    public class tableF04aENE : tableF04aForm
    {
        public tableF04aENE(long TREk_1_ID) : base(TREk_1_ID)
        {
        }
        protected override void LoadProtocolTable()
        {
            base.LoadProtocolTable();
            protocolTable = new ProtocolTableF04aENE(this, _treeID);
        }
    }
}
