using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;

namespace SELVETIA.My
{
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
	[StandardModule]
	[HideModuleName]
	internal sealed partial class MyProject
	{
		[global::System.Runtime.CompilerServices.CompilerGenerated]
		[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		internal sealed class ThreadSafeObjectProvider<T> where T:new()
		{
			[ThreadStatic]
			private static T m_ThreadStaticValue;

			internal T GetInstance
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					if (m_ThreadStaticValue == null)
					{
						m_ThreadStaticValue = Activator.CreateInstance<T>();
					}
					return m_ThreadStaticValue;
				}
			}

			[global::System.Diagnostics.DebuggerHidden]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ThreadSafeObjectProvider()
			{
			}
		}

		[global::System.Runtime.CompilerServices.CompilerGenerated]
		[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
		[global::Microsoft.VisualBasic.MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		internal sealed partial class MyForms
		{
			[global::System.ThreadStatic]
			private static Hashtable m_FormBeingCreated;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ActivityForm m_ActivityForm;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public AddEdit_LastUsedConnection m_AddEdit_LastUsedConnection;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public Authorizer m_Authorizer;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public CodeViewer m_CodeViewer;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public EmailRecipients m_EmailRecipients;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FindProcesses m_FindProcesses;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FormSchema m_FormSchema;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MainForm m_MainForm;

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MyLicenseInstallForm m_MyLicenseInstallForm;

			public ActivityForm ActivityForm
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_ActivityForm = Create__Instance__(m_ActivityForm);
					return m_ActivityForm;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_ActivityForm)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_ActivityForm);
					}
				}
			}

			public AddEdit_LastUsedConnection AddEdit_LastUsedConnection
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_AddEdit_LastUsedConnection = Create__Instance__(m_AddEdit_LastUsedConnection);
					return m_AddEdit_LastUsedConnection;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_AddEdit_LastUsedConnection)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_AddEdit_LastUsedConnection);
					}
				}
			}

			public Authorizer Authorizer
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_Authorizer = Create__Instance__(m_Authorizer);
					return m_Authorizer;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_Authorizer)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_Authorizer);
					}
				}
			}

			public CodeViewer CodeViewer
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_CodeViewer = Create__Instance__(m_CodeViewer);
					return m_CodeViewer;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_CodeViewer)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_CodeViewer);
					}
				}
			}

			public EmailRecipients EmailRecipients
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_EmailRecipients = Create__Instance__(m_EmailRecipients);
					return m_EmailRecipients;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_EmailRecipients)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_EmailRecipients);
					}
				}
			}

			public FindProcesses FindProcesses
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_FindProcesses = Create__Instance__(m_FindProcesses);
					return m_FindProcesses;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_FindProcesses)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_FindProcesses);
					}
				}
			}

			public FormSchema FormSchema
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_FormSchema = Create__Instance__(m_FormSchema);
					return m_FormSchema;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_FormSchema)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_FormSchema);
					}
				}
			}

			public MainForm MainForm
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_MainForm = Create__Instance__(m_MainForm);
					return m_MainForm;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_MainForm)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_MainForm);
					}
				}
			}

			public MyLicenseInstallForm MyLicenseInstallForm
			{
				[global::System.Diagnostics.DebuggerHidden]
				get
				{
					m_MyLicenseInstallForm = Create__Instance__(m_MyLicenseInstallForm);
					return m_MyLicenseInstallForm;
				}
				[global::System.Diagnostics.DebuggerHidden]
				set
				{
					if (value != m_MyLicenseInstallForm)
					{
						if (value != null)
						{
							throw new ArgumentException("Property can only be set to Nothing");
						}
						Dispose__Instance__(ref m_MyLicenseInstallForm);
					}
				}
			}

			[global::System.Diagnostics.DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance) where T:Form
			{
				instance.Dispose();
				instance = null;
			}

			[global::System.Diagnostics.DebuggerHidden]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MyForms()
			{
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			internal Type GetType()
			{
				return typeof(MyForms);
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}
		}

		[global::System.Runtime.CompilerServices.CompilerGenerated]
		[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "11.0.0.0")]
		[global::Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		internal sealed class MyWebServices
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHidden]
			public override bool Equals(object o)
			{
				return base.Equals(RuntimeHelpers.GetObjectValue(o));
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHidden]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHidden]
			internal Type GetType()
			{
				return typeof(MyWebServices);
			}

			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHidden]
			public override string ToString()
			{
				return base.ToString();
			}

			[global::System.Diagnostics.DebuggerHidden]
			private static T Create__Instance__<T>(T instance) where T:new()
			{
				if (instance == null)
				{
					return Activator.CreateInstance<T>();
				}
				return instance;
			}

			[global::System.Diagnostics.DebuggerHidden]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}

			[global::System.Diagnostics.DebuggerHidden]
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MyWebServices()
			{
			}
		}

		private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();

		private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();

		private static readonly ThreadSafeObjectProvider<User> m_UserObjectProvider = new ThreadSafeObjectProvider<User>();

		private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();

		private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

		[global::System.ComponentModel.Design.HelpKeyword("My.Computer")]
		internal static MyComputer Computer
		{
			[global::System.Diagnostics.DebuggerHidden]
			get
			{
				return m_ComputerObjectProvider.GetInstance;
			}
		}

		[global::System.ComponentModel.Design.HelpKeyword("My.Application")]
		internal static MyApplication Application
		{
			[global::System.Diagnostics.DebuggerHidden]
			get
			{
				return m_AppObjectProvider.GetInstance;
			}
		}

		[global::System.ComponentModel.Design.HelpKeyword("My.User")]
		internal static User User
		{
			[global::System.Diagnostics.DebuggerHidden]
			get
			{
				return m_UserObjectProvider.GetInstance;
			}
		}

		[global::System.ComponentModel.Design.HelpKeyword("My.Forms")]
		internal static MyForms Forms
		{
			[global::System.Diagnostics.DebuggerHidden]
			get
			{
				return m_MyFormsObjectProvider.GetInstance;
			}
		}

		[global::System.ComponentModel.Design.HelpKeyword("My.WebServices")]
		internal static MyWebServices WebServices
		{
			[global::System.Diagnostics.DebuggerHidden]
			get
			{
				return m_MyWebServicesObjectProvider.GetInstance;
			}
		}
	}
}
