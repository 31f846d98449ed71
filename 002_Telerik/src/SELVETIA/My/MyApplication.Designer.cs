using System;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infralution.Licensing.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;

namespace SELVETIA.My
{
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal partial class MyApplication : WindowsFormsApplicationBase
	{
		private static EncryptedLicense _license;

		private const string LICENSE_PARAMETERS = "<EncryptedLicenseParameters>  <ProductName>SELVETIA</ProductName>  <RSAKeyValue>    <Modulus>tuk7V/ULMJKtTWe0iNv9gmBxuLlPtsW1i16LmDlSBhGag+pY3iEq/5GRg7PlLw+OPqnttXyDZznCoYm5qshYkVbBCtZzTnk/nW38aGD82RqL5COrQprkHSs4rm3KOoLPYP8E1Nz896hqz7e1cKh5sETX2w+SSU6VpPVuy0hM8E0=</Modulus>    <Exponent>AQAB</Exponent>  </RSAKeyValue>  <DesignSignature>CWqMbu1MPWc8ngJUH4GKFRK8MgfvapfYtwc1fgYg9pb7faZejGodBJyKuE84DDXGxXwuOTuoSD/FZvqEkfEh2muX6kBTsuOcKo+es8IMutC+OBIAJrOcSSQnoe9pN822nI4F+j+mUFacA9SPs1RXREi3JghsgpLZuJOyWwWZT3A=</DesignSignature>  <RuntimeSignature>KhirGj/oqyCLeWplxiB9gN1K0Xy4Mygtus3gw0VayjwNlFkIcZsEuOCjCNzW6k7ujNCJKcfCwnuISIg6tr3hE3NseB1fJ6KcLVhAVpQZUCf7KOheBk30ZrZ7SZpt4VvOFuR+g13Z0ycaut6MSbwjd3d2TausaFRcDoxhIxy2xPY=</RuntimeSignature>  <KeyStrength>7</KeyStrength></EncryptedLicenseParameters>";

		private static EncryptedLicenseProvider _licenseProvider= new EncryptedLicenseProvider("<EncryptedLicenseParameters>  <ProductName>SELVETIA</ProductName>  <RSAKeyValue>    <Modulus>tuk7V/ULMJKtTWe0iNv9gmBxuLlPtsW1i16LmDlSBhGag+pY3iEq/5GRg7PlLw+OPqnttXyDZznCoYm5qshYkVbBCtZzTnk/nW38aGD82RqL5COrQprkHSs4rm3KOoLPYP8E1Nz896hqz7e1cKh5sETX2w+SSU6VpPVuy0hM8E0=</Modulus>    <Exponent>AQAB</Exponent>  </RSAKeyValue>  <DesignSignature>CWqMbu1MPWc8ngJUH4GKFRK8MgfvapfYtwc1fgYg9pb7faZejGodBJyKuE84DDXGxXwuOTuoSD/FZvqEkfEh2muX6kBTsuOcKo+es8IMutC+OBIAJrOcSSQnoe9pN822nI4F+j+mUFacA9SPs1RXREi3JghsgpLZuJOyWwWZT3A=</DesignSignature>  <RuntimeSignature>KhirGj/oqyCLeWplxiB9gN1K0Xy4Mygtus3gw0VayjwNlFkIcZsEuOCjCNzW6k7ujNCJKcfCwnuISIg6tr3hE3NseB1fJ6KcLVhAVpQZUCf7KOheBk30ZrZ7SZpt4VvOFuR+g13Z0ycaut6MSbwjd3d2TausaFRcDoxhIxy2xPY=</RuntimeSignature>  <KeyStrength>7</KeyStrength></EncryptedLicenseParameters>", modCommon._licenseFile);

		[global::System.Diagnostics.DebuggerHidden]
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		[global::System.STAThread]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static void Main(string[] Args)
		{
			try
			{
				Application.SetCompatibleTextRenderingDefault(WindowsFormsApplicationBase.UseCompatibleTextRendering);
			}
			finally
			{
			}
			MyProject.Application.Run(Args);
		}

		private void MyApplication_Startup(object sender, StartupEventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
			_license = _licenseProvider.GetLicense();
			if (License == null)
			{
				modLicenseCommon.License_isTrial = true;
			}
			else
			{
				modLicenseCommon.License_isTrial = false;
				modLicenseCommon.LicensedTo = License.ProductInfo;
			}
			while (_license == null)
			{
				RegistryEvaluationMonitor evaluationMonitor = new RegistryEvaluationMonitor("MyEvaluationPassword");
				switch (new EvaluationDialog
				{
					TopMost = true
				}.ShowDialog(evaluationMonitor))
				{
					case EvaluationDialogResult.Exit:
					{
						HideSplashScreen();
						e.Cancel = true;
						return;
					}
					case EvaluationDialogResult.Continue:
					{
						modLicenseCommon.License_isTrial = true;
						return;
					}
					case EvaluationDialogResult.InstallLicense:
					{
						InstallLicense();
						break;
					}
				}
			}
		}

		public EncryptedLicense License
		{
			get
			{
				return _license;
			}
		}

		public void InstallLicense()
		{
			EncryptedLicenseInstallForm encryptedLicenseInstallForm = new EncryptedLicenseInstallForm();
			_license = encryptedLicenseInstallForm.ShowDialog(_licenseProvider, _license);
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		public MyApplication() : base(AuthenticationMode.Windows)
		{
			base.Startup += MyApplication_Startup;
			base.IsSingleInstance = false;
			base.EnableVisualStyles = true;
			base.SaveMySettingsOnExit = true;
			base.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
		}

		[global::System.Diagnostics.DebuggerStepThrough]
		protected override void OnCreateMainForm()
		{
			this.MainForm = (Form)MyProject.Forms.MainForm;
		}
	}
}
