using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Core.Certificate
{
    /// <summary>
    /// Checks a file's Authenticode signature with WinVerifyTrust, as Windows does before it runs a
    /// downloaded program.
    /// </summary>
    public class CertificateVerification : ICertificateVerification
    {
        private static readonly Guid WintrustActionGenericVerifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");
        private const uint WtdUiNone = 2;
        private const uint WtdRevokeNone = 0;
        private const uint WtdChoiceFile = 1;
        private const uint WtdStateActionVerify = 1;
        private const uint WtdStateActionClose = 2;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private class WintrustFileInfo
        {
            public uint cbStruct = (uint)Marshal.SizeOf(typeof(WintrustFileInfo));
            public string pcwszFilePath;
            public IntPtr hFile = IntPtr.Zero;
            public IntPtr pgKnownSubject = IntPtr.Zero;
        }

        [StructLayout(LayoutKind.Sequential)]
        private class WintrustData
        {
            public uint cbStruct = (uint)Marshal.SizeOf(typeof(WintrustData));
            public IntPtr pPolicyCallbackData = IntPtr.Zero;
            public IntPtr pSIPClientData = IntPtr.Zero;
            public uint dwUIChoice = WtdUiNone;
            public uint fdwRevocationChecks = WtdRevokeNone;
            public uint dwUnionChoice = WtdChoiceFile;
            public IntPtr pFile;
            public uint dwStateAction = WtdStateActionVerify;
            public IntPtr hWVTStateData = IntPtr.Zero;
            public IntPtr pwszURLReference = IntPtr.Zero;
            public uint dwProvFlags = 0;
            public uint dwUIContext = 0;
            public IntPtr pSignatureSettings = IntPtr.Zero;
        }

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, WintrustData pWVTData);

        public bool CheckCertificateOnMsi(string filePath)
        {
            var fileInfo = new WintrustFileInfo { pcwszFilePath = filePath };
            var fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WintrustFileInfo)));
            try
            {
                Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
                var data = new WintrustData { pFile = fileInfoPtr };
                // Zero means the signature is present, intact and trusted.
                var result = WinVerifyTrust(IntPtr.Zero, WintrustActionGenericVerifyV2, data);
                data.dwStateAction = WtdStateActionClose;
                WinVerifyTrust(IntPtr.Zero, WintrustActionGenericVerifyV2, data);
                return result == 0;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                Marshal.FreeHGlobal(fileInfoPtr);
            }
        }
    }
}
