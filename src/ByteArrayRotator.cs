/*
 * Changes a byte range of the caller's array in place: it can zero a span, rotate it, reverse it,
 * or reverse each fixed-size block of the whole array. ReverseBlocks cuts the array into blocks
 * and hands each one to ReverseBytes. A null array or a non-positive length returns without
 * change, while an offset or length past the array end throws IndexOutOfRangeException from the
 * element access.
 */
using System;

public sealed class ByteArrayRotator {
	public ByteArrayRotator() {;}

	public static void ClearBytes(ref byte[] _bytes, int _offset, int _length) {
		if(_bytes == null || _length <= 0)
			return;

		for(int i=0; i<_length; ++i)
			_bytes[_offset + i] = 0;
	}

	public static void RotateBytes(ref byte[] _bytes, int _offset, int _length, int _shift) {
		if(_bytes == null || _length <= 1 || _shift == 0)
			return;

		bool toLeft = (_shift < 0);
		// The shift is reduced modulo the length, and each pass moves the range by one byte, so
		// the cost is shift times length; e.g. length 5 with shift -7 becomes two single-step left
		// rotations.
		_shift = (toLeft ? -_shift : _shift) % _length;
		for(; _shift != 0; --_shift) {
			if(toLeft) {
				byte first = _bytes[_offset];
				for(int i=1; i<_length; ++i)
					_bytes[_offset + i - 1] = _bytes[_offset + i];
				_bytes[_offset + _length - 1] = first;
			}
			else {
				byte last = _bytes[_offset + _length - 1];
				for(int i=_length-1; i>0; --i)
					_bytes[_offset + i] = _bytes[_offset + i - 1];
				_bytes[_offset] = last;
			}
		}
	}

	public static void ReverseBytes(ref byte[] _bytes, int _offset, int _length) {
		if(_bytes == null || _length < 1)
			return;

		int half = _length / 2;
		int head = _offset;
		int tail = _offset + _length - 1;
		for(int i=0; i<half; ++i, ++head, --tail) {
			byte swap = _bytes[head];
			_bytes[head] = _bytes[tail];
			_bytes[tail] = swap;
		}
	}

	public static void ReverseBlocks(ref byte[] _bytes, int _blockSize) {
		if(_bytes == null || _bytes.Length <= 1 || _blockSize <= 1)
			return;

		// The block count rounds up so a short tail forms its own block; e.g. 10 bytes with block
		// size 4 gives ceil(2.5) = 3 blocks of 4, 4 and 2 bytes.
		int blockCount = (int)Math.Max(1.0, Math.Ceiling((double)_bytes.Length / (double)_blockSize));
		for(int i=0; i<blockCount; ++i) {
			int start = i * _blockSize;
			// The last block is clipped to the bytes that remain, so its reversal stays inside the
			// array.
			int length = Math.Min(_bytes.Length - start, _blockSize);
			ReverseBytes(ref _bytes, start, length);
		}
	}
}
