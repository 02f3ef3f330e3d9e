/// <summary>
/// Reads and writes single bits in one byte or in a byte array used as a flat bit sequence, where
/// bit n lives in byte n/8 at position n%8 (least significant first). Any nonzero _set sets the bit
/// and zero clears it. The getters return the masked value, not 0 or 1: bit 3 set yields 8.
/// </summary>
public sealed class BitManipulator {
	public BitManipulator() {;}


	#region ##### set #####

	public static void SetBitInArray(ref byte[] _byteFlags, int _bitNumber, int _set) {
		int byteIndex = _bitNumber / 8;
		int bitIndex  = _bitNumber % 8;

		_byteFlags[byteIndex] = BitManipulator.SetBitInByte(_byteFlags[byteIndex], bitIndex, _set);
	}

	public static byte SetBitInByte(byte _byteFlags, int _bitIndex, int _set) {
		byte toByte = (byte)(1 << _bitIndex);
		if(_set != 0)
			return (byte)(_byteFlags | toByte);

		else
			return (byte)(_byteFlags & (~toByte));
	}

	#endregion


	#region ##### get #####

	public static int GetBitFromByte(byte _byteFlags, int _bitIndex) {
		byte toByte = (byte)(1 << _bitIndex);
		return (_byteFlags & toByte);
	}

	public static int GetBitFromArray(byte[] _byteFlags, int _bitNumber) {
		int byteIndex = _bitNumber / 8;
		int bitIndex  = _bitNumber % 8;

		return BitManipulator.GetBitFromByte(_byteFlags[byteIndex], bitIndex);
	}
	#endregion
}
