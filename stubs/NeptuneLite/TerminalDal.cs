// Stand-in for the terminal's device library (IDAL): only the printer is here; the card readers,
// PED, scanner and the other modules of the device are not.
using System;
using Android.Content;
using Com.Jalrera.Dal;
using Com.Jalrera.Dal.Entity;
using Com.Jalrera.Dal.Pedkeyisolation;

namespace Com.Jalrera.Neptunelite.Api
{
    class TerminalDal : Java.Lang.Object, IDAL
    {
        public TerminalDal(Context context)
        {
            Printer = new TerminalPrinter(context);
        }

        public IPrinter Printer { get; }

        static NotSupportedException NoModule() => new NotSupportedException("This terminal stand-in has a printer only.");

        public ICardReaderHelper CardReaderHelper => throw NoModule();
        public ICashDrawer CashDrawer => throw NoModule();
        public IDalCommManager CommManager => throw NoModule();
        public IDeviceInfo DeviceInfo => throw NoModule();
        public IIDReader IDReader => throw NoModule();
        public IPuk IPuk => throw NoModule();
        public ISle4442 ISle4442 => throw NoModule();
        public IIcc Icc => throw NoModule();
        public IKeyBoard KeyBoard => throw NoModule();
        public IMag Mag => throw NoModule();
        public IPed GetPed(EPedType p0) => throw NoModule();
        public IPedKeyIsolation GetPedKeyIsolation(EPedType p0) => throw NoModule();
        public IPedTrSys PedTrSys => throw NoModule();
        public IPicc GetPicc(EPiccType p0) => throw NoModule();
        public IPuk Puk => throw NoModule();
        public IScanCodec ScanCodec => throw NoModule();
        public IScanner GetScanner(EScannerType p0) => throw NoModule();
        public ISignPad SignPad => throw NoModule();
        public ISle4442 Sle4442 => throw NoModule();
        public ISys Sys => throw NoModule();
        public IWifiProbe WifiProbe => throw NoModule();
    }
}
