/*
 * Turns dated transaction rows into a balance for each day and averages those balances. The
 * constructor stores its inputs and runs CalcData right away, so Ret and Moadel are filled once
 * construction finishes. CalcData visits each day in order and gets that day's balance from
 * getPrice. getPrice carries the last known balance forward in _PreviewsPrice, which is why the
 * days must be visited in order.
 */
using EntityCache.Business.Accounting.Models;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Business.Accounting
{
    public class MoadelBusiness
    {
        DateTime _StartDate = DateTime.Now;
        DateTime _EndDate = DateTime.Now;

        private ENMoadel _Algoritm;
        private decimal _Moadel;
        /// <summary>
        /// Balance carried from day to day; it starts as the last Remain dated before the start
        /// date, or 0 if there is none.
        /// </summary>
        private decimal _PreviewsPrice;
        List<RasGiriDateRemModel> _ret = new List<RasGiriDateRemModel>();
        List<MoadelDetBussiness> _list_Input = new List<MoadelDetBussiness>();
        public MoadelBusiness(List<MoadelDetBussiness> list, DateTime StartDate, DateTime EndDate, ENMoadel algoritm)
        {
            try
            {
                if (list != null)
                    list = list.OrderBy(e => e.DateSH).ToList();
                _list_Input = list;
                _StartDate = StartDate;
                _EndDate = EndDate;
                _Algoritm = algoritm;
                CalcData();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        public List<RasGiriDateRemModel> Ret { get { return _ret; } }
        public ENMoadel Algoritm { get { return _Algoritm; } }
        public decimal Moadel { get { return _Moadel; } }
        private ReturnedSaveFuncInfo CalcData()
        {
            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();
            try
            {
                int count = 0;
                decimal sum = 0;
                // A range over 1000 days is first narrowed to the earliest and latest DateM in the
                // rows; if it is still too long, a warning is returned, Ret stays empty and Moadel
                // stays 0.
                if (_EndDate.Subtract(_StartDate).Days > 1000)
                {
                    _StartDate = _list_Input.OrderBy(e => e.DateM).Select(e => e.DateM).FirstOrDefault();
                    _EndDate = _list_Input.OrderByDescending(e => e.DateM).Select(e => e.DateM).FirstOrDefault();

                }
                if (_EndDate.Subtract(_StartDate).Days > 1000)
                { result.AddReturnedValue(ReturnedState.Warning, "بازه راس گیری نباید بیشتر از 1000 روز باشد. لطفا مجددا تلاش کنید"); return result; }
                if (_list_Input != null)
                    _PreviewsPrice = _list_Input.Where(e => e.DateM.Date < _StartDate.Date).OrderBy(e => e.DateM).Select(e => e.Remain).LastOrDefault();
                // Example: prior balance 70, rows of 100 on day 1 and 40 on day 3; the range day 1
                // to day 4 gives 100, 100, 40, 40, so the sum is 280 over 4 days and Moadel is 70.
                // If EndDate is before StartDate the loop does not run, count stays 0, and the
                // division throws into the catch.
                for (int i = 0; i <= _EndDate.Subtract(_StartDate).Days; i++)
                {
                    var _date = _StartDate.AddDays(i);
                    var remain = getPrice(_date);
                    Ret.Add(new RasGiriDateRemModel() { DateM = _date, Remain = remain });
                    count++;
                    sum += remain;
                }
                _Moadel = Math.Round(sum / (decimal)count, 0);
            }
            catch (Exception ex)
            {
                result = new ReturnedSaveFuncInfo(ex);
            }
            return result;
        }
        private decimal getPrice(DateTime date_)
        {
            try
            {
                string DateSH = Calendar.MiladiToShamsi(date_);
                List<MoadelDetBussiness> listDateRprice = null;
                // Rows are matched to the day by their Shamsi date text, so a row counts for that
                // day whatever its time.
                if (_list_Input.Where(e => e.DateSH == DateSH) != null)
                    listDateRprice = _list_Input.Where(e => e.DateSH == DateSH).ToList();
                if (listDateRprice == null || listDateRprice.Count == 0)
                    return _PreviewsPrice;
                // Several rows on one day are reduced by _Algoritm: MaxTrans takes the largest
                // Remain, MinTrans the smallest, AvgTrans the rounded mean (10, 20 and 40 give
                // 23.33, stored as 23). Any other value keeps the previous balance.
                if (listDateRprice.Count == 1)
                    _PreviewsPrice = listDateRprice[0].Remain;
                else if (listDateRprice.Count > 1 && _Algoritm == ENMoadel.MaxTrans)
                    _PreviewsPrice = listDateRprice.OrderByDescending(e => e.Remain).Select(e => e.Remain).FirstOrDefault();
                else if (listDateRprice.Count > 1 && _Algoritm == ENMoadel.MinTrans)
                    _PreviewsPrice = listDateRprice.OrderBy(e => e.Remain).Select(e => e.Remain).FirstOrDefault();
                else if (listDateRprice.Count > 1 && _Algoritm == ENMoadel.AvgTrans)
                {
                    decimal total = 0;
                    foreach (var item in listDateRprice)
                    {
                        total += item.Remain;
                    }
                    _PreviewsPrice = Math.Round(total / (decimal)listDateRprice.Count);
                }
                return _PreviewsPrice;
            }
            catch (Exception ex)
            {
                ex.StartLog();
                return _PreviewsPrice;
            }
        }
    }
}
