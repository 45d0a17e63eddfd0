using System;

namespace PacketParser.Entities.Interfaces
{
    /// <summary>
    /// TechnicalType is 1 for physical parameters, 2 for wallet-like deposits held for a customer,
    /// 3 for values allocated to an invoice that produce a document, and 4 for dynamic attributes
    /// added to invoices later.
    /// </summary>
    public interface IPrdTechnical : IHasGuid
    {
        // Technical Code
        string Code { get; set; }
        // Physical Name
        string Name { get; set; }
        // اگر اطلاعات فیزیکی باشد و پارامتری باشند عدد ۱ در می‌آید
        // اگر اطلاعاتی که مانند کیف پول است و به حساب یک مشتری  امانت گذاشته می‌شود عدد ۲ در نظر بگیرید
        // اگر اطلاعاتی مانند تخصیصی به فاکتور باشد و قرار است سند صادر شود عدد ۳ در نظر بگیرید
        // اگر ویژگی‌های پویا باشند و من بعد به فاکتور اضافه دمنی شود عدد ۴ در نظر بگیرید
        short TechnicalType { get; set; }
        Guid ProductGuid { get; set; }
    }
}
