using System;
using System.Diagnostics;

namespace SELREREX {
public class TBTrace {

// Writes the exception, with its stack, to the trace listeners.

public static void TraceException(Exception aException) {
	Trace.WriteLine(aException.ToString());
}

}
}
