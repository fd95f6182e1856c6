// Stand-in for the native purchase-receipt decoder that Receipt.cs wraps (Module1, tb_receipt).
// The decoder's source is not part of this project and it is licence machinery, so this
// stand-in decodes nothing: it keeps the receipt text in raw and refuses every receipt.
using System;
using System.Runtime.InteropServices;

namespace SELREREX {
public unsafe struct tb_receipt {
	public uint serial;
	public uint product_id;
	public uint product_version;
	public uint receipt_type;
	public uint date;
	public int message_length;
	public uint* message;
	public fixed sbyte raw[256];
};

public static unsafe class Module1 {

// Zeroed native memory of the size asked.

public static void* @new(uint size) {
	byte* p = (byte*)Marshal.AllocHGlobal((int)size).ToPointer();
	for (uint i = 0; i < size; i++)
		p[i] = 0;
	return p;
}

public static void delete(void* p) {
	Marshal.FreeHGlobal((IntPtr)p);
}

// Copies the text into raw, as far as raw holds it, and refuses the receipt.

public static int tb_receipt_decode(sbyte* aText, tb_receipt* aReceipt, sbyte* aBuffer, int aBufferLength) {
	int i = 0;
	for (; i < 255 && aText[i] != 0; i++)
		aReceipt->raw[i] = aText[i];
	aReceipt->raw[i] = 0;

	if (i == 0)
		return (int)Receipt.ReceiptStatus.tb_missing_message;
	return (int)Receipt.ReceiptStatus.tb_unknown_receipt_type;
}
}
}
