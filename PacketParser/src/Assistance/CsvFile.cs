using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Assistance
{
    /// <summary>
    /// A CSV file read and written as whole lines (UTF-8).
    /// </summary>
    public static class CsvFile
    {
        public static ReturnedSaveFuncInfoWithValue<List<string>> Read(string fileName)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<List<string>>();
            try
            {
                ret.value = File.ReadAllLines(fileName).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, fileName);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public static ReturnedSaveFuncInfo Exsist(string fileName)
        {
            var ret = new ReturnedSaveFuncInfo();
            if (!File.Exists(fileName))
            {
                ret.AddError($"{fileName} does not exist");
            }
            return ret;
        }

        public static async Task<ReturnedSaveFuncInfo> CrerateNewAsync(string fileName, List<string> lines)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var folder = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                await File.WriteAllLinesAsync(fileName, lines);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, fileName);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }
    }
}
