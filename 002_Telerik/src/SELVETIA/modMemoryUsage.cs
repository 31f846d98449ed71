/*
 * Reads the current process's memory counters and formats byte counts as text. GetMemoryUseageSize
 * gets a count from GetMemoryUseage and passes it to ConvertSizeMB or ConvertSize, both of which
 * divide through ConvertBytes and round the result. Errors are logged through modLogging.Logger
 * rather than thrown, so callers get 0, null or an empty string instead.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using BitFactory.Logging;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule()]
	sealed class modMemoryUsage
	{

		/// <summary>
		/// Gets the use of the memory.
		/// </summary>
		/// <param name="eMemoryType">Type of the emory.</param>
		/// <returns></returns>
		public static long GetMemoryUseage(MemoryType eMemoryType)
		{
			long functionReturnValue = 0;
			functionReturnValue = 0L;
			try
			{
				// The using statement's body is the whole switch, so the Process object is
				// disposed once the chosen counter is read. A MemoryType not listed leaves the
				// result at 0.
				using (var oproc = Process.GetCurrentProcess())

				switch (eMemoryType)
				{
					case MemoryType.WorkingSet64:
						{
							functionReturnValue = oproc.WorkingSet64;
							break;
						}
					case MemoryType.PagedMemorySize64:
						{
							functionReturnValue = oproc.PagedMemorySize64;
							break;
						}
					// The VirtualMemorySize64 choice returns the process's PrivateMemorySize64
					// value.
					case MemoryType.VirtualMemorySize64:
						{
							functionReturnValue = oproc.PrivateMemorySize64;
							break;
						}
				}
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Gets the size of the useage.
		/// </summary>
		/// <param name="eMemoryType">Type of the emory.</param>
		/// <param name="longvalueonly">if set to <c>true</c> [longvalueonly].</param>
		/// <returns></returns>
		public static string GetMemoryUseageSize(MemoryType eMemoryType, bool LongValueOnly = false, bool AsMB = false)
		{
			string functionReturnValue = null;
			// ConvertSize is used only when LongValueOnly is true and AsMB is false; every other
			// combination goes to ConvertSizeMB. AsMB is also passed on as the flag that adds unit
			// text, so the defaults (false, false) give ConvertSizeMB with no " MB" suffix.
			functionReturnValue = !LongValueOnly ? ConvertSizeMB(GetMemoryUseage(eMemoryType), AsMB) : AsMB ? ConvertSizeMB(GetMemoryUseage(eMemoryType), AsMB) : ConvertSize(GetMemoryUseage(eMemoryType), AsMB);
			return functionReturnValue;

		}

		/// <summary>
		/// Converts the size mb.
		/// </summary>
		/// <param name="fileSize">Size of the file.</param>
		/// <param name="IncludeByteSize">if set to <c>true</c> [include byte size].</param>
		/// <returns></returns>
		internal static string ConvertSizeMB(long fileSize, bool IncludeByteSize)
		{
			string functionReturnValue = "";
			long KB = 1024;
			long MB = 1048576;
			long GB = 1073741824;
			long TB = 1099511627776;
			long PB = 1125899906842624;
			try
			{
				// Only counts of at least 1048576 bytes produce text. Smaller counts return null,
				// and so does an undefined unit signalled by -1. Math.Round rounds halves to even,
				// so 2.5 becomes 2.
				if (fileSize >= MB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.MB);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					string sNum = Strings.Format(fileSize, "Standard").TrimEnd(cZeroDot);
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " MB", "");
					return functionReturnValue;
				}
				return null;
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			finally
			{
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Converts the size.
		/// </summary>
		/// <param name="fileSize">Size of the file.</param>
		/// <param name="IncludeByteSize">if set to <c>true</c> [include byte size].</param>
		/// <returns></returns>
		internal static string ConvertSize(long fileSize, bool IncludeByteSize = false)
		{
            string functionReturnValue = "";
			long KB = 1024;
			long MB = 1048576;
			long GB = 1073741824;
			long TB = 1099511627776;
			long PB = 1125899906842624;
			try
			{
				// Each test picks a unit by range, with the upper bound excluded. For example,
				// 1536 bytes fails this test and falls into the KB branch. Counts of 1 PB or more
				// fall through to null, and negative counts land in this bytes branch.
				if (fileSize < KB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.B);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					// N0 adds group separators, so 1536 becomes 1,536 under a culture that groups
					// with commas.
					string sNum = fileSize.ToString("N0");
					// With IncludeByteSize, the unit and the exact count in parentheses are
					// appended; without it, only the rounded number is returned.
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " bytes", "") + Interaction.IIf(IncludeByteSize == true, " (" + sNum + " bytes)", "");
					return functionReturnValue;
				}
				if (fileSize >= KB & fileSize < MB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.KB);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					string sNum = fileSize.ToString("N0");
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " kb", "") + Interaction.IIf(IncludeByteSize == true, " (" + sNum + " bytes)", "");
					return functionReturnValue;
				}
				if (fileSize >= MB & fileSize < GB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.MB);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					string sNum = fileSize.ToString("N0");
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " MB", "") + Interaction.IIf(IncludeByteSize == true, " (" + sNum + " bytes)", "");
					return functionReturnValue;
				}
				if (fileSize >= GB & fileSize < TB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.GB);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					string sNum = fileSize.ToString("N0");
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " GB", "") + Interaction.IIf(IncludeByteSize == true, " (" + sNum + " bytes)", "");
					return functionReturnValue;
				}
				if (fileSize >= TB & fileSize < PB)
				{
					double NewNumber = ConvertBytes(fileSize, convTo.TB);
					if (NewNumber == -1)
					{
						return null;
					}

					char[] cZeroDot = new char[] { '0', '.' };
					string sNum = fileSize.ToString("N0");
					functionReturnValue = Conversions.ToString(Math.Round(NewNumber)) + Interaction.IIf(IncludeByteSize == true, " TB", "") + Interaction.IIf(IncludeByteSize == true, " (" + sNum + " bytes)", "");
					return functionReturnValue;
				}
				return null;
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			finally
			{
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Converts the bytes.
		/// </summary>
		/// <param name="bytes">The bytes.</param>
		/// <param name="convertTo">The convert to.</param>
		/// <returns></returns>
		public static double ConvertBytes(long bytes, convTo convertTo)
		{
            double functionReturnValue = 0;
			functionReturnValue = 0;
			try
			{
				// An undefined enum value returns -1, which both converters check for. A defined
				// value divides by 1024 raised to the member's underlying integer, so the enum's
				// numeric values fix the units. Exceptions are logged and leave the result at 0.
				if (Enum.IsDefined(typeof(convTo), convertTo) == true)
				{
					functionReturnValue = bytes / Math.Pow(1024, (int)convertTo);
					return functionReturnValue;
				}
				functionReturnValue = -1;
			}
			catch (Exception ex)
			{
				modLogging.Logger.Log(LogSeverity.Error, MethodInfo.GetCurrentMethod().ToString() + "\r\n" + ex.ToString());
			}
			finally
			{
			}
			return functionReturnValue;
		}
	}
}
