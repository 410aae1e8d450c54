namespace Sample.CommonLogic
{
	/// <summary>
	/// A shared int the menu and the game read and change through Value; it reads as an int and
	/// shows as its number.
	/// </summary>
	public class IntValue {
		public int Value;

		public IntValue (int value = 0)
		{
			Value = value;
		}

		public static implicit operator int (IntValue v)
		{
			return v.Value;
		}

		public static explicit operator string (IntValue v)
		{
			return v.ToString ();
		}

		public override string ToString ()
		{
			return Value.ToString ();
		}
	}
}
