/*
 * Each lookup creates a new DAL.Blankett and returns its result unchanged. GetBlankettBinary adds
 * file access on top of that. It asks GetBlankettFilePath for a location, which first confirms the
 * row exists through GetByBlankettID and then joins the configured XFT directory with a file name
 * built from the row's vchBLKNr.
 */
using System;
using System.Data.SqlClient;
using eDocument.Server.Mimelio.DAL;
using eDocument.Server.Mimelio.Model;
using eDocument.Server.Mimelio.Model.MimelioDataSetTableAdapters;

namespace eDocument.Server.Mimelio.BLL
{
	internal class Blankett
	{
		#region Methods

		#region GETers
		public MimelioDataSet.tblBLANKETTRow GetByBlankettID(long blankettID)
		{
			DAL.Blankett blankettDAL = new DAL.Blankett();
			return blankettDAL.GetByBlankettID(blankettID);
		}

		public MimelioDataSet.tblBLANKETTRow GetByBlankettNummer(string blankettNummer)
		{
			DAL.Blankett blankettDAL = new DAL.Blankett();
			return blankettDAL.GetByBlankettNummer(blankettNummer);
		}

		public MimelioDataSet GetAll()
		{
			DAL.Blankett blankettDAL = new DAL.Blankett();
			return blankettDAL.GetAll();
		}

		/// <summary>
		/// Returns the Blankett file as byte array
		/// </summary>
		/// <param name="blankettID">The Blankett ID</param>
		/// <returns>The binary Blankett file as a byte array</returns>
		public byte[] GetBlankettBinary(long blankettID)
		{
            string filePath = GetBlankettFilePath(blankettID);
            System.IO.FileStream stream = System.IO.File.OpenRead(filePath);

            // The buffer is sized from the stream length, so the whole file is held in one array.
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, data.Length);
            stream.Flush();
            stream.Close();

            return data;
		}
		#endregion

		#region Private

		private string GetXftFileNameFromBlankettNummer(string blankettNummer)
		{
			// Only the file name is built here, for example a number "123" gives "rf_123.xft". The
			// directory is added by the caller.
			string filePath = "rf_" + blankettNummer + ".xft";
			
			return filePath;
		}

		public string GetBlankettFilePath(long blankettID)
		{
			// Verify valid Blankett
			MimelioDataSet.tblBLANKETTRow b = GetByBlankettID(blankettID);

			// An unknown ID throws here, before any path is built or any file is opened.
			if (b == null)
				throw new Exception("An error occured in eDocument.Server.Mimelio.BLL.Blankett.GetBlankettBinary(): Blankett with given ID was not found (does not exist or is not imported)");

			// XftDirectory always ends with a backslash, so plain concatenation gives a full path.
			return Common.ConfigurationSettings.Instance.XftDirectory + GetXftFileNameFromBlankettNummer(b.vchBLKNr);
		}

		#endregion
		#endregion
	}
}
