/*
 * Reads hardware and drive identifiers for the local machine through WMI (System.Management), plus
 * free drive space through DriveInfo and MAC addresses through NetworkInterface. Each WMI method
 * builds a ManagementClass or ManagementObjectSearcher from a string that GetString returns for an
 * integer key, walks the results with an enumerator, keeps the first (or first matching) instance
 * and disposes the enumerator in a finally block. The small internal helpers each cast an object
 * argument and forward to one library call, so a wrong argument type throws InvalidCastException.
 * Error handling differs per method: some return "", two let exceptions reach the caller, the MAC
 * lookup falls back to NetworkInterface, and the free-space lookup returns -1.
 */
using System;
using System.Linq;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;

namespace Frame
{
    public partial class GetDiskSN
    {
        /// <summary>
        /// 获取第一块硬盘的型号
        /// </summary>
        /// <returns>硬盘的型号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDiskModel()
        {
			// Any exception here, including a failed WMI connection or a non-string property
			// value, ends in "" rather than propagating.
			try
            {
                ManagementObject managementObject;
                // The class name comes from GetString by integer key, as does every class, query
                // and property name in this type, so changing a key changes what is read.
                ManagementClass managementClass = new ManagementClass((string)GetString(65578));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetInstances(managementClass);
                string result = "";
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(managementObjectCollection);
                try
                {
                    while (MoveNext(enumerator))
                    {
                        managementObject = (ManagementObject)GetCurrent(enumerator);
                        // A null property Value casts to null and is returned as is, while a value
                        // of another type throws and the catch turns it into "".
                        result = (string)GetPropertyValue(GetProperty(GetProperties(managementObject), GetString(65612)));
                        // Only the first instance counts, so with several disks the enumeration
                        // order decides which model is returned.
                        break;
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        // Disposing in finally releases the enumerator even when reading a
                        // property throws.
                        DisposeObject(enumerator);
                    }
                }
                return result;
            }
			catch
			{
				return "";
			}
        }
        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns>硬盘ID</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetHardDiskID()
        {
			try
            {
                ManagementObject managementObject;
                // A searcher runs a query string instead of listing every instance of a class, and
                // SearchObjects executes it.
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher((string)GetString(65626));
                string result = "";
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(SearchObjects(managementObjectSearcher));
                try
                {
                    while (MoveNext(enumerator))
                    {
                        managementObject = (ManagementObject)GetCurrent(enumerator);
                        // A null property value makes ToString throw, which the catch turns into
                        // ""; Trim removes surrounding whitespace from the value.
                        result = (string)TrimString(GetObjectValue(managementObject, GetString(65696)).ToString());
                        break;
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        DisposeObject(enumerator);
                    }
                }
                return result;
            }
			catch
			{
				return "";
			}
        }

        /// <summary>
        /// 获取CPUID
        /// </summary>
        /// <returns>CPUID</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetCpuID()
        {
			try
            {
                ManagementObject managementObject;
                ManagementClass managementClass = new ManagementClass((string)GetString(65724));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetInstances(managementClass);
                // Starting from null means an empty instance list returns null, whereas an
                // exception returns "".
                string result = null;
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(managementObjectCollection);
                try
                {
                    while (MoveNext(enumerator))
                    {
                        managementObject = (ManagementObject)GetCurrent(enumerator);
                        // ToString instead of a cast accepts a value of any type, but a null value
                        // throws and ends in "".
                        result = GetPropertyValue(GetProperty(GetProperties(managementObject), GetString(65758))).ToString();
                        break;
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        DisposeObject(enumerator);
                    }
                }
                return result;
            }
			catch
			{
				return "";
			}
        }
        /// <summary>
        /// 获取指定盘符磁盘的空间
        /// </summary>
        /// <param name="pcDisName">盘符</param>
        /// <returns>磁盘的空间</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ulong GetDiskSpace(string pcDisName)
        {
            // Unlike the methods above there is no try, so WMI failures, a null pcDisName (ToUpper
            // on null) and the cast below all throw to the caller.
            ManagementObject managementObject;
            pcDisName = (string)ToUpperString(pcDisName);
            ManagementClass managementClass = new ManagementClass((string)GetString(65784));
            ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetInstances(managementClass);
            // Stays 0 when no instance's name matches.
            ulong result = 0uL;
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(managementObjectCollection);
            try
            {
                while (MoveNext(enumerator))
                {
                    managementObject = (ManagementObject)GetCurrent(enumerator);
                    // Both sides are uppercased, so an argument typed in lower case still matches
                    // a value stored in upper case; the comparison itself is ordinal.
                    if (!StringEquals(ToUpperString(GetObjectValue(managementObject, GetString(65822)).ToString()), ToUpperString(pcDisName)))
                    {
                        continue;
                    }
                    // The unboxing cast needs the stored value to be exactly a boxed ulong; a null
                    // or another numeric type throws InvalidCastException.
                    result = (ulong)GetObjectValue(managementObject, GetString(65834));
                    break;
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    DisposeObject(enumerator);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取磁盘的卷序列号
        /// </summary>
        /// <param name="diskName">磁盘名称（例如C）</param>
        /// <returns>磁盘的卷序列号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDiskVolumeSN(string diskName)
        {
			// No try here either, so a null diskName or a WMI failure throws to the caller.
			ManagementObject managementObject;
			// Returned unchanged when no instance matches diskName.
			string result = "";
			ManagementClass managementClass = new ManagementClass((string)GetString(65856));
			ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetInstances(managementClass);
			ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(managementObjectCollection);
			try
			{
				while (MoveNext(enumerator))
				{
					managementObject = (ManagementObject)GetCurrent(enumerator);
					// Same case-insensitive match as in GetDiskSpace, against the property named
					// by key 65894.
					if (!StringEquals(ToUpperString(GetObjectValue(managementObject, GetString(65894)).ToString()), ToUpperString(diskName)))
					{
						continue;
					}
					// ToString on a null serial value throws NullReferenceException out of the
					// method.
					result = GetObjectValue(managementObject, GetString(65914)).ToString();
					break;
				}
			}
			finally
			{
				if (enumerator != null)
				{
					DisposeObject(enumerator);
				}
			}
			return result;
        }

        /// <summary>
        /// 获取当前电脑的MAC地址 GetNetCard_MacAddress
        /// </summary>
        /// <returns>mac地址</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetNetCard_MacAddress()
        {
            string result = "";
			try
            {
                ManagementObject managementObject;
                ManagementClass managementClass = new ManagementClass((string)GetString(65954));
                ManagementObjectCollection managementObjectCollection = (ManagementObjectCollection)GetInstances(managementClass);
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator)GetEnumerator(managementObjectCollection);
                try
                {
                    while (MoveNext(enumerator))
                    {
                        managementObject = (ManagementObject)GetCurrent(enumerator);
                        // Instances whose boolean flag is false are skipped; a null flag makes the
                        // unboxing cast throw, which sends control to the fallback.
                        if (!(bool)GetObjectValue(managementObject, GetString(66024)))
                        {
                            continue;
                        }
                        // The first instance with the flag set wins.
                        result = GetObjectValue(managementObject, GetString(66046)).ToString();
                        break;
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        DisposeObject(enumerator);
                    }
                }
            }
            catch
            {
                // Only an exception triggers the NetworkInterface lookup; when no instance has the
                // flag set the method returns "" without trying it.
                return (string)GetMacAddressFallback();
            }
            return result;
        }

        /// <summary>
        /// 获取当前电脑的MAC地址 GetNetCard_MacAddress
        /// </summary>
        /// <returns>mac地址</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNetCard_MacAddress2()
        {
            string result = "";
            try
            {
                System.Net.NetworkInformation.NetworkInterface[] cards = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                for (int i = 0; i < cards.Length; i++)
                {
                    System.Net.NetworkInformation.NetworkInterface card = cards[i];
                    System.Net.NetworkInformation.PhysicalAddress mac = card.GetPhysicalAddress();

                    // PhysicalAddress.ToString gives hex digits without separators, so a six-byte
                    // address becomes 12 characters; an interface with no address gives "" and the
                    // loop moves on.
                    result = mac.ToString();
                    // The first interface with a non-empty address wins; if every address is empty
                    // the result stays "".
                    if (result != "")
                    {
                        break;
                    }
                }
            }
            catch
            {

            }
            // Exceptions are swallowed, so the result is whatever was assigned last, or "".
            return result;
        }


        /// <summary>
        /// 取得硬盘剩余空间
        /// </summary>
        /// <param name="str_HardDiskName">盘符</param>
        /// <returns>剩余空间（GB），出错时返回-1</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetHardDiskFreeSpace(string str_HardDiskName)
        {
            try
            {
                long result = 0L;
                // A suffix from GetString is appended, and the joined text must equal
                // DriveInfo.Name exactly, case included; string.Concat treats a null name as
                // empty.
                str_HardDiskName = (string)ConcatStrings(str_HardDiskName, GetString(66070));
                DriveInfo[] array = DriveInfo.GetDrives();
                for (int i = 0; i < array.Length; i++)
                {
                    DriveInfo driveInfo = array[i];
                    // There is no break, so every drive is checked and the last one with an equal
                    // name sets the result.
                    if (driveInfo.Name == str_HardDiskName)
                    {
                        // Dividing by 1073741824 (2^30) truncates to whole gibibytes, e.g.
                        // 5,500,000,000 free bytes gives 5 and anything under 1 GiB gives 0.
                        result = driveInfo.TotalFreeSpace / 1073741824L;
                    }
                }
                return result;
            }
            catch
            {
            }
            // Reached only after an exception, such as reading free space on a drive that isn't
            // ready; an unmatched name returns 0, not -1.
            return -1L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public GetDiskSN()
        {
			// InitializeRuntime runs before TFqg5xs23U9LJS4ehhp receives the new instance.
			InitializeRuntime();
			TFqg5xs23U9LJS4ehhp(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int c)
        {
            // Forwards the integer key to btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA and
            // returns its result as object; callers cast it to string.
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInstances(object c)
        {
            // Returns every instance of the class that the ManagementClass was built for.
            return ((ManagementClass)c).GetInstances();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator(object c)
        {
            return ((ManagementObjectCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object c)
        {
            // Valid only after MoveNext has returned true.
            return ((ManagementObjectCollection.ManagementObjectEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProperties(object c)
        {
            return ((ManagementBaseObject)c).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProperty(object c, object e)
        {
            // Looks a property up by name in the collection; GetPropertyValue then reads its
            // Value.
            return ((PropertyDataCollection)c)[(string)e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object c)
        {
            return ((PropertyData)c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object c)
        {
            // A false result ends the loops above, leaving their default result.
            return ((ManagementObjectCollection.ManagementObjectEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Used in every finally block above to release the enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            // Constant true with no other effect.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            // Constant false with no other effect.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SearchObjects(object c)
        {
            // Executes the searcher's query and returns the matching objects.
            return ((ManagementObjectSearcher)c).Get();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectValue(object c, object e)
        {
            // The object indexer reads a property value in one step, the same value the
            // GetProperties, GetProperty and GetPropertyValue chain reaches.
            return ((ManagementBaseObject)c)[(string)e];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimString(object c)
        {
            return ((string)c).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperString(object c)
        {
            // ToUpper uses the current culture's casing rules.
            return ((string)c).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object c, object e)
        {
            // The string == operator compares ordinally and case-sensitively, and two nulls
            // compare equal.
            return (string)c == (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMacAddressFallback()
        {
            // Used by GetNetCard_MacAddress when its WMI lookup throws.
            return GetNetCard_MacAddress2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAllNetworkInterfaces()
        {
            // Lists every network interface the system reports, of any type or state.
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPhysicalAddress(object c)
        {
            // Returns the interface's hardware address as a PhysicalAddress.
            return ((System.Net.NetworkInformation.NetworkInterface)c).GetPhysicalAddress();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object e)
        {
            // The negation of StringEquals, with the same ordinal and null rules.
            return (string)c != (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object e)
        {
            // Joins the two strings; a null argument counts as empty.
            return string.Concat((string)c, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrives()
        {
            return System.IO.DriveInfo.GetDrives();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDriveName(object c)
        {
            // Returns the drive's root name.
            return ((System.IO.DriveInfo)c).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetTotalFreeSpace(object c)
        {
            // Returns free bytes on the drive, including space outside the current user's quota.
            return ((System.IO.DriveInfo)c).TotalFreeSpace;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			// Called first by the constructor, with no arguments and no return value.
			cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.lt4apfEzQHGnm();
		}
	}
}
