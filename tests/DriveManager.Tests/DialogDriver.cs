using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DriveManager.Tests
{
	/// <summary>
	/// Answers the modal dialogs that the program opens while a test's call runs, as a user would:
	/// each step waits for a dialog of its type and acts on it on the program's thread.
	/// Message boxes are closed and their texts kept.
	/// </summary>
	public class DialogDriver : IDisposable
	{
		public List<string> Messages=new List<string>();
		/// <summary>
		/// Steps are used strictly in order: only the front step is matched, so a later step waits
		/// until every earlier one has found its form.
		/// </summary>
		private Queue<KeyValuePair<string,Action<Form>>> Steps=new Queue<KeyValuePair<string,Action<Form>>>();
		private Thread Worker;
		private volatile bool Stopped;

		public DialogDriver On(string formType,Action<Form> action)
		{
			Steps.Enqueue(new KeyValuePair<string,Action<Form>>(formType,action));
			return this;
		}

		public DialogDriver Start()
		{
			Worker=new Thread(Run);
			Worker.IsBackground=true;
			Worker.Start();
			return this;
		}

		public static Control Find(Form form,string name)
		{
			// Searches nested controls too. With no control of that name, the [0] throws
			// IndexOutOfRangeException.
			return form.Controls.Find(name,true)[0];
		}

		private static string MessageText(Form form)
		{
			// Uses the private field msgbox_text when the form type has one, and otherwise falls
			// back to the window title.
			FieldInfo field=form.GetType().GetField("msgbox_text",BindingFlags.Instance|BindingFlags.NonPublic);
			return field==null?form.Text:(string)field.GetValue(form);
		}

		private void Run()
		{
			while(!Stopped)
			{
				Thread.Sleep(100);
				Form[] forms;
				// The open-forms list can change on the program's thread while it is copied. A
				// throw skips this pass, and the next pass retries.
				try
				{
					forms=new Form[Application.OpenForms.Count];
					for(int i=0;i<forms.Length;i++)
						forms[i]=Application.OpenForms[i];
				}
				catch(Exception)
				{
					continue;
				}
				// Message boxes go before steps, so a box in the way is closed and kept rather
				// than taken for a step's form.
				Form messageBox=Array.Find(forms,f => f.Visible && f.GetType().Name=="MessageBoxForm");
				if(messageBox!=null)
				{
					// Invoke waits, so the text is kept and the box is gone before the next pass
					// looks again.
					messageBox.Invoke(new MethodInvoker(() => { Messages.Add(MessageText(messageBox)); messageBox.Close(); }));
					continue;
				}
				lock(Steps)
				{
					Form form=Steps.Count==0?null:Array.Find(forms,f => f.Visible && f.GetType().Name==Steps.Peek().Key);
					if(form!=null)
					{
						Action<Form> action=Steps.Dequeue().Value;
						// BeginInvoke, so the worker isn't held while the action runs and its
						// dialog closes.
						form.BeginInvoke(new MethodInvoker(() => action(form)));
						// Gives the form time to close, so a following step of the same type
						// doesn't match the form just answered.
						Thread.Sleep(300);
					}
				}
			}
		}

		public void Dispose()
		{
			Stopped=true;
			Worker.Join();
		}
	}
}
