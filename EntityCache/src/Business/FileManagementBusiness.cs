/*
 * Data object for a stored file entry: its id, CRC, modification date, part, version and
 * descriptive text. Every string property is stored as FixString returns it, and DateSh is worked
 * out from DateM each time it is read. The constructor that takes a ClsCache keeps it in a field;
 * the parameterless one leaves that field null.
 */
using System;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using EntityCache.WebService.Repository.Files;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class FileManagementBusiness : Serializable<FileManagementBusiness>,IFileManagement, IHasIntId
    {
        private ClsCache _cache;
        private string   _description;
        private string   _fileName;
        private string   _fullUrl;
        private string   _pageUrl;
        private string   _title;
        private string   _versionTxt;

        public FileManagementBusiness(ClsCache cache)
        {
            _cache = cache;
        }

        public FileManagementBusiness()
        {
            
        }
        
        /// <summary>
        /// Identifier of the entry in the store.
        /// </summary>
        public int    Id           { get; set; }
        public long   CRC          { get; set; }
        public DateTime DateM        { get; set; }

        /// <summary>
        /// Recomputed from DateM through Calendar.MiladiToShamsi on every read, so it always
        /// follows the current DateM.
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(DateM);


        public string Description
        {
            get => _description;
            // Like the other string setters, the value is normalized by FixString before it is
            // stored.
            set => _description = value.FixString();
        }

        public string FileName
        {
            get => _fileName;
            set => _fileName = value.FixString();
        }

        public string FullURL
        {
            get => _fullUrl;
            set => _fullUrl = value.FixString();
        }

        public string PageURL
        {
            get => _pageUrl;
            set => _pageUrl = value.FixString();
        }

        public int PartID { get; set; }

        /// <summary>
        ///     PagePart 
        /// </summary>
        public string Title
        {
            get => _title;
            set => _title = value.FixString();
        }

        public int Version { get; set; }

        public string VersionTXT
        {
            get => _versionTxt;
            set => _versionTxt = value.FixString();
        }

    }
}
