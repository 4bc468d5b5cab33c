using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Net.NetworkInformation;
using Microsoft.Win32;

public sealed class MainForm2: Form {
	private System.ComponentModel.IContainer components;

	public MainForm2() {
		InitializeComponent();
	}

	private void MainForm2_Load(object sender, System.EventArgs e) {
		
	}

	/// <summary>
	/// Designer components are released only on explicit disposal, not from the finalizer.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		this.SuspendLayout();
		// 
		// MainForm2
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(284, 262);
		this.Name = ResourceStrings.ResolveString(-1583421666);
		this.Text = ResourceStrings.ResolveString(-1583421666);
		this.Load += new System.EventHandler(MainForm2_Load);
		this.ResumeLayout(false);
	}
}
