/*
 * Reads and writes a DataSet as XML, resolving fileName against the data folder of freshly loaded
 * ApplicationOptions on each call.
 */
using System.IO;
using System.Data;

using Pity.Options;

namespace Pity
{
	/// <summary>
	/// Zawiera statyczne metody do odczytu i zapisu plików danych.
	/// </summary>
	public class DataSetFile
	{
		public static void ReadData(DataSet ds, string fileName)
		{
			ApplicationOptions options = new ApplicationOptions();
			options.Load();
			string fullFileName = Path.Combine(options.Data.DataFolder, fileName);
			// A missing file leaves ds unchanged; after a read, AcceptChanges marks the loaded
			// rows as unchanged.
			if (File.Exists(fullFileName))
			{
				ds.ReadXml(fullFileName);
				ds.AcceptChanges();
			}
		}

		public static void WriteData(DataSet ds, string fileName)
		{
			ds.AcceptChanges();

			ApplicationOptions options = new ApplicationOptions();
            options.Load();
			string fullFileName = Path.Combine(options.Data.DataFolder, fileName);

			Directory.CreateDirectory(options.Data.DataFolder);
			ds.WriteXml(fullFileName);
		}

	}
}
