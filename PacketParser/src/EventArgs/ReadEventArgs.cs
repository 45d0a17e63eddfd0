using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.EventArgs
{
    /// <summary>
    /// A read request: items changed after Modified.
    /// </summary>
    public class GeneralReadEventArgs : BaseEventArgs
    {
        public GeneralReadEventArgs()
        {

        }

        public GeneralReadEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection) : base(pack, connectionUniqueId, connection)
        {

        }

        public DateTime Modified { get; set; }
    }

    public class ReadOperationEventArgs : GeneralReadEventArgs
    {
        public ReadStatus Status { get; set; }
        public bool ChangeReadST { get; set; }
        public short Top { get; set; }
    }

    public class CustomerReadEventArgs : GeneralReadEventArgs { }
    public class CusGroupReadEventArgs : GeneralReadEventArgs { }
    public class CusTitleReadEventArgs : GeneralReadEventArgs { }
    public class AghsatAshkhasReadEventArgs : GeneralReadEventArgs { }
    public class AghsatShakhsiReadEventArgs : GeneralReadEventArgs { }
    public class AppSettingsReadEventArgs : GeneralReadEventArgs { }
    public class BarcodeReadEventArgs : GeneralReadEventArgs { }
    public class ContactUsReadEventArgs : GeneralReadEventArgs { }
    public class DepotReadEventArgs : GeneralReadEventArgs { }
    public class GardeshTafsiliReadEventArgs : GeneralReadEventArgs { }
    public class HesabTreeReadEventArgs : GeneralReadEventArgs { }
    public class HyperLinkReadEventArgs : GeneralReadEventArgs { }
    public class NewsReadEventArgs : GeneralReadEventArgs { }
    public class NotificationReadEventArgs : GeneralReadEventArgs { }
    public class PrdGroupReadEventArgs : GeneralReadEventArgs { }
    public class PrdVahedReadEventArgs : GeneralReadEventArgs { }
    public class Send2FriendReadEventArgs : GeneralReadEventArgs
    {
        public Send2FriendReadEventArgs()
        {

        }

        public Send2FriendReadEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection) : base(pack, connectionUniqueId, connection)
        {

        }
    }
    public class TafsilLevelReadEventArgs : GeneralReadEventArgs { }
    public class TicketEventArgs : GeneralReadEventArgs { }
    public class TicketDetEventArgs : GeneralReadEventArgs { }
    public class TicketPartEventArgs : GeneralReadEventArgs { }
    public class ViewCheckMReadEventArgs : GeneralReadEventArgs { }
    public class ViewCheckShReadEventArgs : GeneralReadEventArgs { }

    public class FileReadEventArgs : GeneralReadEventArgs
    {
        public ENSource EnSource { get; set; }
        public short DepId { get; set; }
    }

    public class GpsReadEventArgs : GeneralReadEventArgs
    {
        public int RequestedUId { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
    }

    /// <summary>
    /// A product read filter; a null Modified asks for all changes.
    /// </summary>
    public class ProductReadEventArgs : BaseEventArgs
    {
        public DateTime? Modified { get; set; }
        public List<Guid> ProductGuids { get; set; }
        public List<Guid> GroupGuids { get; set; }
    }

    public class ErrorLogSumEventArgs : GeneralReadEventArgs
    {
        public string HashList { get; set; }
        public short State { get; set; }
        public DateTime Min { get; set; }
        public DateTime Max { get; set; }
        public short Top { get; set; }
        public List<ENSource> Sources { get; set; }
        public int Id { get; set; }
    }

    /// <summary>
    /// The delivery read request; its items are DeliveryReadModel.
    /// </summary>
    public class DeliveryReadEventArgs : ConnectionEventArgs<DeliveryReadModel>
    {
        public DeliveryReadEventArgs()
        {

        }

        public DeliveryReadEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection) : base(pack, connectionUniqueId, connection)
        {

        }
    }
}
