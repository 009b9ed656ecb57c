/*
 * Checks that Program.Start leaves the evaluation flag set, the user Administrator and one entry
 * titled New Password, which the main window lists with General in its second column.
 */
using System.Windows.Forms;
using Xunit;
using ZALVETIA.AccessManager;

namespace AccessManager.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartOpensTheDatabaseAndTheMainWindowListsTheDefaultEntry()
		{
			Program.Start();

			Assert.True(AccessManagerCore.isEvaluationUser);
			Assert.Equal("Administrator", AccessManagerCore.userName);
			Assert.Equal(1, DataStore.passwordView.Count);
			Assert.Equal("New Password", DataStore.passwordView[0]["Title"]);
			using (FormMain main = new FormMain())
			{
				main.Show();
				ListView list = Ui.Get<ListView>(main, "listPasswords");
				Assert.Equal("New Password", list.Items[0].Text);
				Assert.Equal("General", list.Items[0].SubItems[1].Text);
			}
		}
	}
}
