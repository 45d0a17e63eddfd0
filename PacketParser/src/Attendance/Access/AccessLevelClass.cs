namespace PacketParser.Attendance.Access
{
    /// <summary>
    /// Constructors of the access tree. With createGroups every group is created with its
    /// defaults (all rights granted); without it the groups stay null until they are read from
    /// JSON.
    /// </summary>
    public partial class AccessLevelClass
    {
        public AccessLevelClass()
        {
        }

        public AccessLevelClass(bool createGroups)
        {
            if (!createGroups)
            {
                return;
            }
            WorkYear = new WorkYear();
            Personnel = new Personnel();
            CodeingHesab = new CodeingHesab();
            Gharardad = new Gharardad();
            BaseYearsSalary = new BaseYearsSalary();
            BillPrice = new BillPrice();
            Accounting = new Accounting();
            Users = new Users();
            Taradod = new Taradod();
            Vacation = new Vacation();
            Company = new Company();
            Shift = new Shift();
            Device = new Device();
            Reports = new Reports();
            AgreedDeduction = new AgreedDeduction();
            TaxTable = new TaxTable();
            Insurance = new Insurance();
            SoftwareSetting = new SoftwareSetting();
        }
    }
}
