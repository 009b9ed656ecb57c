using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ZALVETIA.AccessManager;
using ZALVETIA.Utilities;

namespace AccessManager.Tests
{
	/// <summary>
	/// Starts the program's own code the way Main does, on a fresh database made from the schema.
	/// </summary>
	internal static class Program
	{
		private static bool opened;

		/// <summary>
		/// The program keeps its files beside the running exe, which for the tests is the test
		/// host's folder: the tests put what the program needs there and take it away at the end.
		/// </summary>
		public static void Start()
		{
			string database = Path.Combine(Application.StartupPath, "AccessManager.xdb");
			string cursor = Path.Combine(Application.StartupPath, "DragDrop.cur");
			File.Delete(database);
			ProcessStartInfo sqlite = new ProcessStartInfo("sqlite3", "\"" + database + "\"");
			sqlite.UseShellExecute = false;
			sqlite.RedirectStandardInput = true;
			using (Process process = Process.Start(sqlite))
			{
				process.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessManager.sql")));
				process.StandardInput.Close();
				process.WaitForExit();
			}
			AccessManagerCore.isEvaluationUser = true;
			if (!opened)
			{
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DragDrop.cur"), cursor, true);
				AppDomain.CurrentDomain.DomainUnload += delegate
				{
					File.Delete(database);
					File.Delete(cursor);
					File.Delete(Path.Combine(Application.StartupPath, "AccessManager.config"));
				};
				AccessManagerCore.LoadSettings();
				DataStore.OpenDatabase();
				opened = true;
			}
			DataStore.LoadAll();
		}
	}

	/// <summary>
	/// Answers the modal dialogs the program shows, and presses its buttons.
	/// </summary>
	internal static class Ui
	{
		public static readonly List<string> Messages = new List<string>();
		private static Timer timer;
		private static Exception failure;

		/// <summary>
		/// Answers the dialogs shown from now on, in order (the dialogs already open are left to the
		/// steps that run them); one shown when no answer is left is cancelled. The texts of the
		/// messages are kept in Messages.
		/// </summary>
		public static void Answer(params Action<Form>[] answers)
		{
			if (timer != null)
			{
				timer.Dispose();
			}
			Messages.Clear();
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			List<Form> handled = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				if (form.Modal && form.Visible)
				{
					handled.Add(form);
				}
			}
			timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form.Modal && form.Visible && !handled.Contains(form))
					{
						handled.Add(form);
						// A dialog shown again, as FormInput is for a second question, is answered again.
						form.VisibleChanged += delegate { if (!form.Visible) handled.Remove(form); };
						FormMessage message = form as FormMessage;
						if (message != null)
						{
							Messages.Add(message.lbl.Text);
							// A notice shows OK alone, a question Yes and No alone.
							if (message.tbOk.Available == message.tbYes.Available || message.tbYes.Available != message.tbNo.Available)
							{
								failure = failure ?? new InvalidOperationException("Message shown with OK " + message.tbOk.Available + ", Yes " + message.tbYes.Available + ", No " + message.tbNo.Available + ": " + message.lbl.Text);
							}
						}
						if (queue.Count > 0)
						{
							queue.Dequeue()(form);
						}
						else if (message != null && message.tbOk.Available)
						{
							Reply(DialogResult.OK)(form);
						}
						else
						{
							form.DialogResult = DialogResult.Cancel;
						}
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Ends a dialog with the result given; on a message, presses the button of that result,
		/// which must be one that the message shows.
		/// </summary>
		public static Action<Form> Reply(DialogResult result)
		{
			return delegate(Form form)
			{
				FormMessage message = form as FormMessage;
				if (message == null)
				{
					form.DialogResult = result;
					return;
				}
				ToolStripItem button = result == DialogResult.OK ? message.tbOk : result == DialogResult.Yes ? message.tbYes : message.tbNo;
				if (!button.Available)
				{
					failure = failure ?? new InvalidOperationException("Message shows no " + result + " button: " + message.lbl.Text);
					form.DialogResult = DialogResult.Cancel;
					return;
				}
				button.PerformClick();
			};
		}

		public static Action<Form> Type(string text)
		{
			return delegate(Form form)
			{
				((FormInput)form).InputBox.Text = text;
				form.DialogResult = DialogResult.OK;
			};
		}

		/// <summary>
		/// Answers a file dialog (under Mono a form that holds the dialog) as a user does: types the
		/// file name and presses Open.
		/// </summary>
		public static Action<Form> OpenFile(string path)
		{
			return delegate(Form form)
			{
				FileDialog dialog = Get<FileDialog>(form, "owner");
				Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Get<Button>(dialog, "openSaveButton").PerformClick();
			};
		}

		/// <summary>
		/// Answers a dialog by running the steps from its own message loop, so that the dialogs they
		/// open are answered in turn, and ends it if they leave it open. What the steps throw is
		/// thrown again by the Press, Call or Menu that opened the dialog.
		/// </summary>
		public static Action<Form> Later(Action<Form> steps)
		{
			return delegate(Form form)
			{
				form.BeginInvoke((MethodInvoker)delegate
				{
					try
					{
						steps(form);
					}
					catch (Exception e)
					{
						failure = failure ?? e;
					}
					if (form.Visible)
					{
						form.DialogResult = DialogResult.Cancel;
					}
				});
			};
		}

		/// <summary>
		/// The value of a form's field, such as one of its controls.
		/// </summary>
		public static T Get<T>(object owner, string field)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (info != null)
				{
					return (T)info.GetValue(owner);
				}
			}
		}

		/// <summary>
		/// Clicks a button, a toolbar button or a menu item of a form by the field that holds it.
		/// </summary>
		public static void Press(object owner, string field)
		{
			object item = Get<object>(owner, field);
			if (item is ToolStripItem)
			{
				((ToolStripItem)item).PerformClick();
			}
			else
			{
				((Button)item).PerformClick();
			}
			Check();
		}

		/// <summary>
		/// Clicks the item of one of a form's menus that has the text given.
		/// </summary>
		public static void Menu(Form form, string menu, string text)
		{
			foreach (ToolStripItem item in Get<ToolStripMenuItem>(form, menu).DropDownItems)
			{
				if (item.Text == text)
				{
					item.PerformClick();
				}
			}
			Check();
		}

		/// <summary>
		/// Runs one of a form's handlers, for those that no control of its own raises.
		/// </summary>
		public static void Call(object owner, string handler, params object[] arguments)
		{
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, arguments);
			Check();
		}

		private static void Check()
		{
			Exception thrown = failure;
			failure = null;
			if (thrown != null)
			{
				ExceptionDispatchInfo.Capture(thrown).Throw();
			}
		}
	}
}
