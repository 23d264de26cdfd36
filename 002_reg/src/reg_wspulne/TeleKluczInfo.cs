/*
 * Records a key type; Exists is true for any TYP other than Nan.
 */
namespace reg_wspulne
{
	public class TeleKluczInfo
	{
		public TeleKeyTyp TYP = TeleKeyTyp.Nan;
		public bool Exists => TYP != TeleKeyTyp.Nan;
	}
}
