// Stands in for the declarations of the PDF printer driver, a native DLL installed with the
// printer: only the entry points the main window calls. Without the driver every call throws
// DllNotFoundException, which the main window catches. No licence is held here.
using System;
using System.Runtime.InteropServices;

namespace CSharpConverter
{
    public static class CDIntfDll
    {
        private const string DriverDll = "CDIntf.dll";

        [DllImport(DriverDll, CharSet = CharSet.Ansi)]
        public static extern IntPtr DriverInit(string printerName);

        [DllImport(DriverDll, CharSet = CharSet.Ansi)]
        public static extern void EnablePrinter(IntPtr handle, string licensedTo, string activationCode);

        [DllImport(DriverDll)]
        public static extern void SetFileNameOptions(IntPtr handle, int options);
    }

    public static class Declarations
    {
        public const string PrinterName = "PDF SOLROBEX";

        public const string LicensedTo = "";

        public const string ActivationCode = "";
    }
}
