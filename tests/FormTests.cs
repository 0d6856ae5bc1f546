/*
 * Checks how MT0AA opens: with a blank data row, and when hosted either as an MDI child or inside
 * a DockPanel. The assembly attribute stops xUnit from running test classes in parallel, so the
 * tests that share database rows and open forms run one at a time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Controls;
using Obdalin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MT0AA.Tests
{
	public class FormTests
	{
		[Fact]
		public void OpensWithBlankRowOfLoadBlockColumns()
		{
			using (Obdalin.Forms.MT0AA form = new Obdalin.Forms.MT0AA())
			{
				form.Show();
				Assert.Equal("", form.SelectDataConD["w_ym"].ToString());
				Assert.Equal("", form.SelectDataConD["r_su_no"].ToString());
				// Eight input boxes directly inside the container got an edit TextBox from
				// Client.WriteFormControls.
				Assert.Equal(8, form.SelectDataConD.Controls.OfType<InputTextBox>().Count(box => box.Controls.OfType<TextBox>().Any()));
			}
		}

		[Fact]
		public void HostOpensFormAsMdiChildAndAsDocument()
		{
			using (Form host = new Form())
			using (Form shell = new Form())
			{
				host.IsMdiContainer = true;
				host.Show();
				// The test expects the lower-case form number with a trailing space to open MT0AA
				// as well.
				new MT0ACallForm().InstanceForm(host, "mt0aa ");
				Assert.IsType<Obdalin.Forms.MT0AA>(host.MdiChildren.Single());

				DockPanel dockPanel = new DockPanel();
				dockPanel.Dock = DockStyle.Fill;
				shell.Controls.Add(dockPanel);
				shell.Show();
				new MT0ACallForm().InstanceForm(dockPanel, "MT0AA");
				// BaseForm.Show(DockPanel, DockState) adds the form as the panel's only control,
				// docked to fill it.
				Form document = (Form)dockPanel.Controls.Cast<Control>().Single();
				Assert.True(document.Visible);
				Assert.Equal(DockStyle.Fill, document.Dock);
			}
		}
	}
}
