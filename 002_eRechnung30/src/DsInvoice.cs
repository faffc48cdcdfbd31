/*
 * Defines the invoice dataset in code. The item table has an auto-numbered position, a computed
 * line amount and defaults for discount and VAT; the discount table holds a percentage and a date.
 */
using System;
using System.Data;

namespace eRechnung_3_0
{
    /// <summary>
    /// The invoice's line items and discounts. Position and line amount of an item are derived
    /// from its row; emptying the tables numbers the next items from 1 again.
    /// </summary>
    public class DsInvoice : DataSet
    {
        public DataTable TblInvDetails = new DataTable("TblInvDetails");
        public DataTable TblInvSkonto = new DataTable("TblInvSkonto");

        public DsInvoice()
        {
            DataSetName = "DsInvoice";
            DataColumn pos = TblInvDetails.Columns.Add("SpPosition", typeof(int));
            pos.AutoIncrement = true;
            pos.AutoIncrementSeed = 1;
            // Moving step and seed to -1 and back to 1 resets the counter, since setting the same
            // values alone is no change; after Clear, the next row gets position 1 again.
            TblInvDetails.TableCleared += (s, e) => { pos.AutoIncrementStep = -1; pos.AutoIncrementSeed = -1; pos.AutoIncrementStep = 1; pos.AutoIncrementSeed = 1; };
            TblInvDetails.Columns.Add("SpArtikelNr", typeof(string));
            TblInvDetails.Columns.Add("SpBezeichnung", typeof(string));
            TblInvDetails.Columns.Add("SpMenge", typeof(decimal));
            TblInvDetails.Columns.Add("SpEinheit", typeof(string));
            TblInvDetails.Columns.Add("SpEinzelpreis", typeof(decimal));
            TblInvDetails.Columns.Add("SpRabattProz", typeof(decimal)).DefaultValue = 0m;
            TblInvDetails.Columns.Add("SpMwSt", typeof(decimal)).DefaultValue = 20m;
            // E.g. Menge 2, Einzelpreis 10, Rabatt 5 gives 2 * 10 * 0.95 = 19; an empty Menge or
            // Einzelpreis gives DBNull.
            TblInvDetails.Columns.Add("SpZeilenPreis", typeof(decimal), "SpMenge * SpEinzelpreis * (1 - SpRabattProz / 100)");
            TblInvSkonto.Columns.Add("SpSkontoProz", typeof(decimal));
            TblInvSkonto.Columns.Add("SpBisDatum", typeof(DateTime));
            Tables.Add(TblInvDetails);
            Tables.Add(TblInvSkonto);
        }
    }
}
