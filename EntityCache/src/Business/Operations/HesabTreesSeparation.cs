/*
 * Converts web account-tree nodes into Kol, Moein and Tafsil business objects plus their
 * GardeshTafsil rows. The list constructor sorts a whole node list into four private lists by each
 * node's Level, while CreateHesab converts a single node and returns its rows together with the
 * built object. Both paths copy the node's TafsilGuid onto its GardeshTafsili items, map those
 * items to PacketParser GardeshTafsil entities and then to GardeshTafsilBusiness through
 * GardeshTafsilMapper. The public list properties return filtered copies, so callers never see the
 * nulls that failed conversions leave behind.
 */
using EntityCache.Business.Accounting;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Business.Operations
{
    public class HesabTreesSeparation
    {
        /// <summary>
        /// Each getter builds a new null-free list on every call, so changes to the returned list
        /// do not reach the stored one. The result is null only when the parameterless constructor
        /// was used.
        /// </summary>
        public List<KolBusiness> ListKol
        {
            get
            {
                return _listKol?.Where(p => p is not null).ToList();
            }
        }

        public List<TafsilBusiness> ListTafsil
        {
            get
            {
                return _listTafsil?.Where(p => p is not null).ToList();
            }
        }
        public List<MoeinBusiness> ListMoein
        {
            get
            {
                return _listMoein?.Where(p => p is not null).ToList();
            }
        }
        public List<GardeshTafsilBusiness> ListGardeshTafsil
        {
            get
            {
                return _listGardeshTafsil?.Where(p => p is not null).ToList();
            }
        }
        #region Fields

        /// <summary>
        /// These lists are filled only by CreateLists. They can hold nulls because each
        /// Create*Object method returns null when its conversion throws.
        /// </summary>
        private List<KolBusiness> _listKol;
        private List<TafsilBusiness> _listTafsil;
        private List<MoeinBusiness> _listMoein;
        private List<GardeshTafsilBusiness> _listGardeshTafsil;

        #endregion

        #region Constructor
        public HesabTreesSeparation(List<WebHesabTree> lstWebHesabtree)
        {
            CreateLists(lstWebHesabtree);
        }

        /// <summary>
        /// Leaves all four lists null, so the list properties return null. CreateHesab works
        /// without them.
        /// </summary>
        public HesabTreesSeparation()
        {
        }

        #endregion

        #region Methods
        /// <summary>
        /// Returns null for Gardesh and Taraz nodes and for any exception. For Kol, Moein and
        /// Tafsil nodes Item2 is the built object, and any other level leaves Item2 as a plain
        /// object. Item1 is null when the node has no GardeshTafsili.
        /// </summary>
        public Tuple<List<GardeshTafsilBusiness>, object> CreateHesab(WebHesabTree webHesabtree)
        {
            try
            {
                object business = new();

                switch (webHesabtree.Level)
                {
                    case ENHesabLevel.Gardesh:
                        return null;
                    case ENHesabLevel.Taraz:
                        return null;
                    case ENHesabLevel.Kol:
                        business = CreateKolObject(webHesabtree);
                        break;
                    case ENHesabLevel.Moien:
                        business = CreateMoeinObject(webHesabtree);
                        break;
                    case ENHesabLevel.Tafsil:
                        business = CreateTafsilObject(webHesabtree);
                        break;
                    default:
                        break;
                }


                // Writes the node's TafsilGuid into the caller's own items, so the input node is
                // changed as a side effect.
                if (webHesabtree.GardeshTafsili != null)
                {
                    foreach (var item in webHesabtree.GardeshTafsili)
                        item.TafsilGuid = webHesabtree.TafsilGuid;
                }
                //create GardeshTafsil objects
                var gardeshTafsilList = EntityCache.Mapping.BusinessMappers.GardeshTafsilMapper.Instance
                            .MapList(webHesabtree.GardeshTafsili, new List<PacketParser.Entities.Accounting.GardeshTafsil>());
                // The second mapping step turns the entity list into business objects, and a null
                // entity list yields a null Item1.
                var gardeshTafsilBusinessList = CreateListGardeshTafsil(gardeshTafsilList?.ToList());

                return new Tuple<List<GardeshTafsilBusiness>, object>
                       (gardeshTafsilBusinessList, business);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }


        /// <summary>
        /// Rebuilds all four lists from scratch on each call. Gardesh and Taraz nodes add no tree
        /// object but still contribute their GardeshTafsil rows, unlike CreateHesab. An exception
        /// stops processing of the remaining nodes and keeps whatever was already added. The logged
        /// step shows how far the failing node got: for example, 4 means its rows were mapped but
        /// not yet appended.
        /// </summary>
        private void CreateLists(List<WebHesabTree> lstWebHesabtree)
        {
            int step = 0;
            try
            {
                _listKol = new();
                _listMoein = new();
                _listTafsil = new();
                _listGardeshTafsil = new();

                // A null input leaves four empty lists instead of null ones.
                if (lstWebHesabtree is null)
                    return;
                foreach (WebHesabTree item in lstWebHesabtree)
                {
                    step = 1;
                    switch (item.Level)
                    {
                        case ENHesabLevel.Gardesh:
                            break;
                        case ENHesabLevel.Taraz:
                            break;
                        case ENHesabLevel.Kol:
                            _listKol.Add(CreateKolObject(item));
                            break;
                        case ENHesabLevel.Moien:
                            _listMoein.Add(CreateMoeinObject(item));
                            break;
                        case ENHesabLevel.Tafsil:
                            _listTafsil.Add(CreateTafsilObject(item));
                            break;
                        default:
                            break;
                    }


                    if (item.GardeshTafsili != null)
                    {
                        foreach (var items in item.GardeshTafsili)
                        {
                            step = 2;
                            items.TafsilGuid = item.TafsilGuid;
                            step = 3;
                        }
                    }
                    //create GardeshTafsil objects
                    var gardeshTafsilList = EntityCache.Mapping.BusinessMappers.GardeshTafsilMapper.Instance
                                            .MapList(item.GardeshTafsili, new List<PacketParser.Entities.Accounting.GardeshTafsil>());

                    var gardeshTafsilBusinessList = CreateListGardeshTafsil(gardeshTafsilList);
                    step = 4;
                    if (gardeshTafsilBusinessList != null)
                        _listGardeshTafsil.AddRange(gardeshTafsilBusinessList);
                    step = 5;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{step}");
            }
        }
        /// <summary>
        /// Returns null for null input or a mapping failure. CreateLists skips a null result, while
        /// CreateHesab passes it on as Item1.
        /// </summary>
        private List<GardeshTafsilBusiness> CreateListGardeshTafsil(List<PacketParser.Entities.Accounting.GardeshTafsil> gardeshTafsili)
        {
            try
            {
                if (gardeshTafsili is null)
                {
                    return null;
                }

                return EntityCache.Mapping.BusinessMappers.GardeshTafsilMapper.Instance
                          .MapList(gardeshTafsili, new List<GardeshTafsilBusiness>());

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Takes Guid from TafsilGuid and Code from Code parsed as long, not from Guid or CodeKol.
        /// It copies Status into Status and stamps Modified with the current time.
        /// </summary>
        private TafsilBusiness CreateTafsilObject(WebHesabTree webHesabTreeItem)
        {
            try
            {
                //create TafsilBusiness object
                return new TafsilBusiness
                {
                    Guid = webHesabTreeItem.TafsilGuid,
                    Account = webHesabTreeItem.Account,
                    Code = Utilities.ParseToLong(webHesabTreeItem.Code),
                    Description = webHesabTreeItem.Description,
                    HType = webHesabTreeItem.HType,
                    Modified = DateTime.Now,
                    Name = webHesabTreeItem.Name,
                    Status = webHesabTreeItem.Status,
                    System = webHesabTreeItem.System,
                    TafsilLevelGuid = webHesabTreeItem.TafsilLevelGuid
                };
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Takes Guid from the node's Guid, Code from CodeMoein parsed as long and CodeKol parsed
        /// as int. It copies Status into St and links the object to its parent through KolGuid.
        /// </summary>
        private MoeinBusiness CreateMoeinObject(WebHesabTree webHesabTreeItem)
        {
            try
            {
                //create MoeinBusiness object
                return new MoeinBusiness
                {
                    Guid = webHesabTreeItem.Guid,
                    Account = webHesabTreeItem.Account,
                    Code = Utilities.ParseToLong(webHesabTreeItem.CodeMoein),
                    Description = webHesabTreeItem.Description,
                    CodeKol = Utilities.ParseToInt(webHesabTreeItem.CodeKol),
                    Mahiat = webHesabTreeItem.Mahiat,
                    Modified = DateTime.Now,
                    Name = webHesabTreeItem.Name,
                    St = webHesabTreeItem.Status,
                    System = webHesabTreeItem.System,
                    KolGuid = webHesabTreeItem.KolGuid,
                    Peygiri = webHesabTreeItem.Peygiri,
                    Tedadi = webHesabTreeItem.Tedadi
                };
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Code is parsed from CodeKol as int and the object links to its group through GroupGuid.
        /// Like the other builders, this method returns null instead of throwing.
        /// </summary>
        private KolBusiness CreateKolObject(WebHesabTree webHesabTreeItem)
        {
            try
            {
                //create KolBusiness object                
                return new KolBusiness
                {
                    Guid = webHesabTreeItem.Guid,
                    Account = webHesabTreeItem.Account,
                    Code = Utilities.ParseToInt(webHesabTreeItem.CodeKol),
                    Description = webHesabTreeItem.Description,
                    Modified = DateTime.Now,
                    Name = webHesabTreeItem.Name,
                    St = webHesabTreeItem.Status,
                    System = webHesabTreeItem.System,
                    GroupGuid = webHesabTreeItem.GroupGuid

                };
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion


    }
}
