/*
 * Decides whether an assembly is signed with one of a fixed set of strong-name public keys.
 * GetKeyAssembly picks the assembly to test: the process entry assembly, or a loaded assembly
 * found by a fixed simple name when there is no entry assembly. GetPublicKey turns that assembly's
 * public key into an uppercase hex string. IsKnownAssembly compares that string, ignoring case,
 * with each stored constant. IsSafeHost stands apart and returns a constant.
 */
#pragma warning disable 108, 162, 219
namespace Telerik.Windows.Documents.Licensing {
  using System;
  using System.Reflection;
  using System.Text;
  using System.Linq;

  internal class KnownAssemblies {
    /// <summary>
    /// Each key constant is a whole public key written as hex digits, so only an exact match of the
    /// full string, ignoring case, counts as known.
    /// </summary>
    const String JustKey = "0024000004800000940000000602000000240000525341310004000001000100e5acf216ee062f37022a13fe7bed4d8689102a99e8765d51cf85cb6c6d3619943c37f49ee920f931a71fe6f66780d088bb035f0b7faaea46638a5ad3790c75a2793b5e97cc8fb59b6eab749149637ffdf89087f130abc55a0098783ff21a3551470da33fa5a9921c02552b1376f4a2aec2bceab2dba750ba884545e251670eb4";
    const String JustDecompile = "002400000480000094000000060200000024000052534131000400000100010045d010f548ed5d0684f82179d503d442de13041d9799c444a0d011bd79e850c9e2d31a0383f8fc4442ee8e8590bde385acce695dd48ce313eae4fe72e5798ccea7a74056c4750c393e25fd69912f8926ef625c8589cd5694e3a9741549aa7fd67eedb3511ed70fe61ee4dcfee421201a42eb8083b275ecb70563ebb37b56c5aa";
    const String OpenAccessKey = "00240000048000003d3a95143a8e861b1a5c90921fb4ae3e8819e08ad026233cb0ed497cdeaeaadd69fd9ba86db3b6dfb8b268caabfaf8670cf19825de56dd701000fc5a013220e97baccb8698970f0934d8e32a4395e4828320851bbdb1c288be38582a4ae827cdccc509ed342f3161c10dd5f9e6343149b3af708eb011abdcd5bee85e7f70b6615af6c231e2bd68f084b7ef23ebec4165fff347cda919c376";
    const String TestStudioKey = "0024000004800000940000000602000000240000525341310004000001000100dfcc8337692770c8a2a933668f292f129964a56841f29ae1a72660d4bb82ca3b88f04300cc4c0be9c2ab7e3f545b48a744c2fe69e06b09deec9664a50e8777f15326dc43113ab8a39efb145af4825423c5304e8dbd548afd8bf76c733d9c72b23ff67e49051e5dbcc73d47b44c8213d5b3728c2e8b5cd71c720db0a57f9d5ddc";
    const String IceniumKey = "0024000004800000940000000602000000240000525341310004000001000100d3bca873d4a3793947789393295f21e04b010cf245fbb2fd1ded5471508af87d0b7a0eda88efc9315713b43f545aa8c2c2c3cd799ce24607e1ca2ecb478a0ebc8db6e935d65f4074323e292f044b6642f4b80be51abe601bca33da0da5c178f228df2a3ff8e47ee5ca6b52f4012d7cfe7658fb4cbc4fc3067f28e7c9ef0b06b6";
    const String OctopusKey = "0024000004800000940000000602000000240000525341310004000001000100b1b8b743c02ac6c5c2ae8ddac17c30714aedd4eb542dabc5d86756cf0dbaea21d1bc8a157e280b8576d75e30390a5323a0c1160e6d1a96f4c1abde5138c9ef8ece07dae6194be569abd18db09c5d9bf1ca8adf048ad03f8759d544733bdb0ccff618b7b76698d8ce09484d993239fdb785ee3dbefd221570e142285fdcd7f89a";
    const String SitefinityKey = "00240000048000009400000006020000002400005253413100040000010001001945e52b2c1c8c089dc5f46fea976e6e02bffd3a35b2879a73eadedf3f1c2d0b368352aeb9f2af62a8ec5992fdf41dc0ccaa0e3691abcd4502002dba5bc386b3627b87502ee6c06c2c959a1a0e72ebc789feede7cec747894b05c823938d5d1f019bab203298383798e77013f16587208aada46ef991173e56ac056a219398a1";
    const String ReportingKey = "0024000004800000940000000602000000240000525341310004000001000100a10210012533a3c6e3d763c2f441b0c11a477ec3db4efb9a748f21eb4755a718515da9d99b0914fc0f0ef10c47fea677210331b100c27ee9402c4457cb2f65f7f05d0982c2baa20dac13e298d7881eb97dfdf1a30834bf48d32b6eafe9143e06932628c349aefde72d08411e5677225d4281dc3b8b8cfb16c233d50adfec4fe3";
    const String QSFKey = "002400000480000094000000060200000024000052534131000400000100010073cdf8444ea82d454124c84f442f60b324de7d43bbdc22eb42cf64f6e00f219d0d5254e2ffbc2f46908e08ca6fd2648523a249a781451bf3d6a2f4b50c9605ddeb729462edaae055c95914d25ef60206899df42b1aaabf086f212d5f8b7016b99b808f24cce15357916da3e806b3c43beef7b0e8f5ce28c74e16c68d13e103ad";
    /// <summary>
    /// Keeps the low four bits of a shifted or unshifted byte, giving a value from 0 to 15 that
    /// indexes one hex digit.
    /// </summary>
    const Byte ByteMask = 0x0F;
    /// <summary>
    /// Lookup table of digits indexed by a nibble value; output is uppercase, which is harmless
    /// because comparisons ignore case.
    /// </summary>
    const String Hex = "0123456789ABCDEF";

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    static Assembly GetKeyAssembly() {
      // GetEntryAssembly can return null, for example when the process was started from unmanaged
      // code, so a fallback search follows.
      Assembly assembly = Assembly.GetEntryAssembly();
      if (assembly == null && AppDomain.CurrentDomain != null) {
        // The fallback takes the first loaded assembly whose simple name equals the literal
        // exactly and case-sensitively; if none is loaded the method still returns null.
        assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(p => p.GetName().Name == "Telerik.Sitefinity");
      }
      return assembly;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    static Boolean IsKnownAssembly(Assembly assembly) {
      // A null assembly or a missing key comes back as an empty string, which matches none of the
      // stored keys, so the result is false.
      String publicKey = GetPublicKey(assembly);
      return
        String.Equals(publicKey, JustKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, JustDecompile, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, OpenAccessKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, TestStudioKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, IceniumKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, OctopusKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, SitefinityKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, ReportingKey, StringComparison.OrdinalIgnoreCase) ||
        String.Equals(publicKey, QSFKey, StringComparison.OrdinalIgnoreCase)
      ;
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    static String GetPublicKey(Assembly assembly) {
      // Returns an empty key for null, and also for any Assembly object whose runtime type is not
      // defined in the same assembly as Int32, such as a custom Assembly subclass.
      if (assembly == null || assembly.GetType().Assembly != typeof(Int32).Assembly) {
        return String.Empty;
      }

      var publicKey = assembly.GetName().GetPublicKey();
      // A null key array means the assembly exposes no public key, so there is nothing to encode.
      if (publicKey == null) {
        return String.Empty;
      }

      StringBuilder sb = new StringBuilder();
      // Each byte becomes two digits, high nibble first. For example, 0x3A gives (0x3A >> 4) &
      // 0x0F = 3, which maps to '3', and 0x3A & 0x0F = 10, which maps to 'A', producing "3A". The
      // string length is twice the key length.
      foreach (byte value in publicKey) {
        sb.Append(Hex[(value >> 4) & ByteMask]);
        sb.Append(Hex[value & ByteMask]);
      }
      return sb.ToString();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    static Boolean IsSafeHost() { 
      // No host is inspected; every call gets false.
      return false;
    }
  }
}
#pragma warning restore 108, 162, 219
