using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.Collections;                // ArrayList Hashtable
using System.ComponentModel;             // Component
using System.Data;                       // DataSet DataTable DataRow
using System.Diagnostics;                // Debug Trace
using System.IO;                         // StreamReader StreamWriter
using System.Net;                        // DNS IP
using System.Net.Sockets;                // Socket AddressFamily ProtocolType SocketType
using System.Reflection;                 // Assembly MethodInfo PropertyInfo
using System.Runtime.InteropServices;    // DllImport
using System.Text;                       // Regex StringBuilder
using System.Threading;                  // Thread Mutex ThreadPool ThreadStateException
using System.Xml;                        // XmlReader XmlWriter



namespace SELREREX {
public class Receipt : IDisposable {

// Configure an enumerator with reasons that parsing and checking a receipt
// may fail.  Unfortunately we only return one of these 10 different error
// codes.  If none apply then status is set to tb_receipt_success.


public enum ReceiptStatus {
	tb_receipt_success = 0,
	Valid = tb_receipt_success,
	tb_missing_message = 1,
	tb_invalid_payload_len = 2,
	tb_bad_short_check_digit = 3,
	tb_bad_message_check_digit = 4,
	tb_unknown_receipt_type = 5,
	tb_bad_message_length = 6,
	tb_bad_bootstring = 7,
	tb_bootstring_too_long = 8,
	tb_bootstring_overflow = 9
};


// This is the actual receipt object that we work with.

unsafe tb_receipt* iReceipt;
ReceiptStatus iStatus;


// Null constructor

public unsafe Receipt() {
	// Status starts as a failure code, so a receipt that was never passed to Set() does not report
	// success.
	iStatus = ReceiptStatus.tb_unknown_receipt_type;
	iReceipt = null;

	iReceipt = (tb_receipt *)Module1.@new((uint)
				sizeof(tb_receipt));
	// Native new leaves the memory as it was: start from an empty receipt for accessors called
	// before Set().
	*iReceipt = new tb_receipt();
}


// Releases the native receipt; called from Dispose() and the finalizer.

unsafe void dh() {
	Module1.delete(iReceipt);
	iReceipt = null;
}


// Set() takes a string presumably read from a text file in raw
// or base16 encoding and parses it to create a decoded receipt struct
// that can be queried for it's content.

public unsafe ReceiptStatus Set(string aReceiptString) {
	sbyte *nativeString;
	sbyte *p;

	p = (sbyte *)Module1.@new(256);

	IntPtr ip = Marshal.StringToHGlobalAnsi(aReceiptString);
	nativeString = (sbyte *)ip.ToPointer();

	iStatus = (ReceiptStatus)Module1.tb_receipt_decode(nativeString, iReceipt,
		p, 256);

	// The ANSI copy and the 256-byte buffer are freed only after the decode call returns, since
	// the decoder is handed both pointers.
	Marshal.FreeHGlobal(ip);
	Module1.delete(p);

	return iStatus;
}


// Status() returns the state of the receipt after processing it with 
// Set().

public ReceiptStatus Status() {
	return iStatus;
}


// Naked uint accessors

public unsafe uint Serial() {
	// These fields return whatever the last decode left, whatever the status.
	return (uint)iReceipt->serial;
}


public unsafe uint ProductID() {
	return (uint)iReceipt->product_id;
}


public unsafe uint ProductVersion() {
	return (uint)iReceipt->product_version;
}


public unsafe uint ReceiptType() {
	return (uint)iReceipt->receipt_type;
}


// The date is stored as seconds since 1970-01-01.

public unsafe DateTime Date() {
	DateTime aux = new DateTime(1970, 1, 1, 0, 0, 0, 0);

	// For example, a stored value of 86400 gives 1970-01-02 00:00:00, with
	// DateTimeKind.Unspecified.
	return aux.AddSeconds(Convert.ToDouble(iReceipt->date));
}


// The message is stored as one character per uint.

public unsafe string Message() {
	if (0 == iReceipt->message_length)
		return "";

	StringBuilder aux = new StringBuilder(iReceipt->message_length);

	for (int i = 0; i < iReceipt->message_length; i++)
		aux.Append((char)((uint *)(iReceipt->message))[i]);

	return aux.ToString();
}


// Return original payload of the receipt

public unsafe string Text() {
	// This reads bytes up to the first zero byte and converts them with the system's default ANSI
	// code page.
	string aux = new string(iReceipt->raw);

	return aux;
}


// ToString() returns the original payload of the receipt as well.

public override unsafe string ToString() {
	string aux = new string (iReceipt->raw);

	return aux;
}


// Lastly the standard .net Dispose() plumbing.

protected virtual void Dispose(bool disposing) {
	// Native memory is freed on both paths.
	dh();
}

~Receipt() {
	Dispose(false);
}

public void Dispose() {
	Dispose(true);
	GC.SuppressFinalize(this);
}

}; // class Receipt

} // namespace SELREREX
