/*
 * A WinForms sub-mask for entering a new publisher campaign or editing an existing one. The
 * constructor picks add or edit mode, and in edit mode it locks the campaign type, ad unit and
 * client groups. Save is wired to the base OnSave event. It validates the input, builds a fresh
 * PublisherModel from the controls and resolves each checked ad unit's name to its ID. It may
 * insert a new contact, then raises AddNew or Edit so listeners can read the result through
 * GetModel. SetFields loads an existing model and keeps its ID for the next save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cube.Controls;
using Cube.Data;
using Cube.Modules.Masks;
using Cube.User;
using Mod.Advertising.Model;

namespace Mod.Advertising.Masks.SubMasks {
  public class AddPublisherCampaignMask : BaseSubMask {

    #region fields

    private IContainer components;
    private ComboBox cmbYourWebsite;
    private Label lblEndDate;
    private Label lblStartDate;
    private ComboBox cmbCampaignType;
    private Label lblCampaignType;
    private ComboBox cmbClient;
    private Label lblCosts;
    private Label lblYourWebsite;
    private Label lblCampain;
    private Label lblPayDay;
    private Label lblAdUnits;
    private DateTimePicker EndDatePicker;
    private DateTimePicker StartDatePicker;
    private ListView listAdUnits;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private InputField txtCampain;
    private InputField txtCosts;
    private InputField txtPayDay;
    private GroupBox groupClient;
    private Label label2;
    private InputField txtEmail;
    private Label label1;
    private InputField txtNewClient;
    private RadioButton radioExistingClient;
    private RadioButton radioNewClient;
    private GroupBox groupAdUnits;
    private GroupBox groupDetails;
    private ColumnHeader columnHeader3;

    /// <summary>
    /// Holds the ID passed to SetFields and is 0 until then; Save copies it into the model.
    /// </summary>
    private int id;
    /// <summary>
    /// Replaced by a new instance on each save that passes the checks, and null before the first
    /// one.
    /// </summary>
    private PublisherModel model;

    /// <summary>
    /// Chooses at save time whether AddNew or Edit is raised.
    /// </summary>
    public bool IsNew;

    #endregion

    #region events

    /// <summary>
    /// Raised after a new campaign's model is built, and after the new client's contact row is
    /// inserted; handlers fetch the data with GetModel.
    /// </summary>
    public event EventHandler AddNew;

    public event EventHandler Edit;

    #endregion

    #region constructor

    public AddPublisherCampaignMask( bool isNew ) {
      // This must come first because it creates the controls that the lines below change.
      this.InitializeComponent();

      this.IsNew = isNew;

      if ( isNew ) {
        this.lblTitle.Text = "Add new campaign";
      } // if
      else {
        this.lblTitle.Text = "Edit campaign";
        this.cmbCampaignType.Enabled = false;
        this.groupAdUnits.Enabled = false;
        this.groupClient.Enabled = false;
      } // else

      base.OnSave += new EventHandler( this.Save );
    }

    #endregion

    #region save

    private void Save( object sender, EventArgs e ) {
      if ( !this.Validation ) {
        MessageDialog.Info( "RES0004" );
        return;
      } // if

      // The selected radio button decides which client control must be non-empty.
      if ( radioExistingClient.Checked ) {
        if ( this.cmbClient.Text == string.Empty ) {
          MessageDialog.Info( "RES0004" );
          return;
        } // if
      } // if
      else {
        if ( this.txtNewClient.Text == string.Empty ) {
          MessageDialog.Info( "RES0004" );
          return;
        } // if
      } // else

      this.model = new PublisherModel();
      this.model.Campaign = this.txtCampain.Text;
      this.model.CampaignType = this.cmbCampaignType.Text;
      this.model.YourWebsite = this.cmbYourWebsite.Text;
      // Costs is always 0, whatever txtCosts holds; only a new campaign stores it, an edit keeps it.
      this.model.Costs = 0;
      this.model.ID = this.id;

      if ( this.radioExistingClient.Checked ) {
        this.model.Client = this.cmbClient.Text;
      } // if
      else {
        this.model.Client = this.txtNewClient.Text;
      } // else

      this.model.StartDate = this.StartDatePicker.Value;
      this.model.EndDate = this.EndDatePicker.Value;
      // Validation has already rejected an empty pay day or one that is no whole number.
      if ( this.txtPayDay.Text != String.Empty ) {
        this.model.PayDay = Convert.ToInt32( this.txtPayDay.Text );
      } // if

      // Builds a comma-separated ID list, so units "Top" (ID 3) and "Side" (ID 7) give "3,7,". A
      // unit name with no match adds only a comma.
      foreach ( ListViewItem item in this.listAdUnits.Items ) {
        if ( item.Checked ) {
          this.model.AdUnits += GetAdID( item.SubItems[1].Text ) + ",";
        } // if
      } // foreach

      // Trims the trailing comma, turning "3,7," into "3,7". The null check covers the case where
      // nothing was appended.
      if ( this.model.AdUnits != null ) {
        this.model.AdUnits = this.model.AdUnits.Remove( this.model.AdUnits.Length - 1, 1 );
      } // if

      // Compares the full date and time with the local clock, so a start earlier today counts as
      // running.
      if ( this.StartDatePicker.Value <= DateTime.Now ) {
        this.model.Running = 1;
      } // if
      else {
        this.model.Running = 0;
      } // else

      if ( this.IsNew ) {
        // A contact is inserted only when a new campaign uses a new client. The email may be
        // empty.
        if ( this.radioNewClient.Checked ) {
          SQLInsert insert = new SQLInsert();
          insert.Into( "Contacts" );
          insert.SetColumnValue( "ContactName", this.txtNewClient.Text );
          insert.SetColumnValue( "Email", this.txtEmail.Text );
          insert.Execute();
        } // if

        this.AddNew( sender, e );
      } // if
      else {
        this.Edit( sender, e );
      } // else
    }

    #endregion

    /// <summary>
    /// Fills only the title, type, costs, client, dates and pay day. The website, ad units and
    /// client radio are left as they are. Only the ID is kept for Save; Save ignores the costs
    /// text.
    /// </summary>
    public void SetFields( PublisherModel dataElement ) {
      this.txtCampain.Text = dataElement.Campaign;
      this.cmbCampaignType.Text = dataElement.CampaignType;
      this.txtCosts.Text = dataElement.Costs.ToString();
      this.cmbClient.Text = dataElement.Client;
      this.StartDatePicker.Value = dataElement.StartDate;
      this.EndDatePicker.Value = dataElement.EndDate;
      this.txtPayDay.Text = dataElement.PayDay.ToString();     
      this.id = dataElement.ID;
    }

    #region methods

    /// <summary>
    /// Looks up AdUnits by UnitName, doubling single quotes inside the literal and treating null as
    /// empty. Returns the first row's ID, or an empty string when no row matches.
    /// </summary>
    private string GetAdID( string strUnitName ) {
      string id = string.Empty;
      Cube.Data.SQLSelect select = new Cube.Data.SQLSelect();
      select.Select( "*" );
      select.From( "AdUnits" );
      select.Where( "UnitName='" + ( strUnitName ?? string.Empty ).Replace( "'", "''" ) + "'" );
      DataTable table = new DataTable();
      table = select.GetDataTable();
      if ( table.Rows.Count > 0 ) {
        id = table.Rows[0]["ID"].ToString();
      } // if

      return id;
    }    

    #endregion     

    #region public

    public PublisherModel GetModel() {
      return this.model;
    }

    #endregion

    /// <summary>
    /// This property and Websites expose the same combo box.
    /// </summary>
    public ComboBox YourWebsite {
      get { return this.cmbYourWebsite; }
      set { this.cmbYourWebsite = value; }
    }

    public ComboBox Clients {
      get { return this.cmbClient; }
      set { this.cmbClient = value; }
    }

    public ListView AdUnits {
      get { return this.listAdUnits; }
      set { this.listAdUnits = value; }
    }

    public ComboBox Websites {
      get { return this.cmbYourWebsite; }
      set { this.cmbYourWebsite = value; }
    }

    /// <summary>
    /// Indexes 0, 1 and 2 follow the item order Banner, Simple link, Advertorial set in
    /// InitializeComponent. Index -1 changes nothing. Hidden controls are still read by Save.
    /// </summary>
    private void cmbCampaignType_SelectedValueChanged( object sender, EventArgs e ) {
      if ( this.cmbCampaignType.SelectedIndex == 0 ) {
        // banner
        this.lblPayDay.Visible = true;
        this.txtPayDay.Visible = true;
        this.lblStartDate.Visible = true;
        this.lblEndDate.Visible = true;
        this.StartDatePicker.Visible = true;
        this.EndDatePicker.Visible = true;
        this.groupAdUnits.Visible = true;
      } // if
      else if ( this.cmbCampaignType.SelectedIndex == 1 ) {
        // simple link
        this.lblPayDay.Visible = true;
        this.txtPayDay.Visible = true;
        this.lblStartDate.Visible = true;
        this.lblEndDate.Visible = true;
        this.StartDatePicker.Visible = true;
        this.EndDatePicker.Visible = true;
        this.groupAdUnits.Visible = false;
      } // if
      else if ( this.cmbCampaignType.SelectedIndex == 2 ) {
        // advertorial
        this.lblPayDay.Visible = true;
        this.txtPayDay.Visible = true;
        this.lblStartDate.Visible = false;
        this.lblEndDate.Visible = false;
        this.StartDatePicker.Visible = false;
        this.EndDatePicker.Visible = false;
        this.groupAdUnits.Visible = false;
      } // if
    }

    /// <summary>
    /// Fails on an empty title, website or type, or when the pay day does not parse as an int, so
    /// "" and "1.5" are both rejected.
    /// </summary>
    private bool Validation {
      get {
        int payDay;
        if ( this.txtCampain.Text == string.Empty ||
             !int.TryParse( this.txtPayDay.Text, out payDay ) ||
             this.cmbYourWebsite.Text == string.Empty ||
             this.cmbCampaignType.Text == string.Empty ) {
          return false;
        } // if

        return true;
      }
    }

    /// <summary>
    /// One handler is enough, because checking the other radio unchecks this one and raises this
    /// event too.
    /// </summary>
    private void radioExistingClient_CheckedChanged( object sender, EventArgs e ) {
      if ( this.radioExistingClient.Checked ) {
        this.cmbClient.Enabled = true;
        this.txtNewClient.Enabled = false;
        this.txtEmail.Enabled = false;
      } // if
      else {
        this.cmbClient.Enabled = false;
        this.txtNewClient.Enabled = true;
        this.txtEmail.Enabled = true;
      } // else
    }

    #region designer

    /// <summary>
    /// Disposes the designer's component container, if one exists, before the base cleanup.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if ( disposing && ( this.components != null ) ) {
        this.components.Dispose();
      } // if
      base.Dispose( disposing );
    }

    /// <summary>
    /// Creates and lays out the controls and wires the type and radio handlers. The SetChildIndex
    /// calls move each group to the front of the z-order, ending with the details group.
    /// </summary>
    private void InitializeComponent() {
      this.cmbYourWebsite = new ComboBox();
      this.lblEndDate = new Label();
      this.lblStartDate = new Label();
      this.cmbCampaignType = new ComboBox();
      this.lblCampaignType = new Label();
      this.cmbClient = new ComboBox();
      this.lblCosts = new Label();
      this.lblYourWebsite = new Label();
      this.lblCampain = new Label();
      this.lblPayDay = new Label();
      this.lblAdUnits = new Label();
      this.EndDatePicker = new DateTimePicker();
      this.StartDatePicker = new DateTimePicker();
      this.listAdUnits = new ListView();
      this.columnHeader1 = new ColumnHeader();
      this.columnHeader2 = new ColumnHeader();
      this.columnHeader3 = new ColumnHeader();
      this.txtCampain = new InputField();
      this.txtCosts = new InputField();
      this.txtPayDay = new InputField();
      this.groupClient = new GroupBox();
      this.label2 = new Label();
      this.txtEmail = new InputField();
      this.label1 = new Label();
      this.txtNewClient = new InputField();
      this.radioExistingClient = new RadioButton();
      this.radioNewClient = new RadioButton();
      this.groupAdUnits = new GroupBox();
      this.groupDetails = new GroupBox();
      this.groupClient.SuspendLayout();
      this.groupAdUnits.SuspendLayout();
      this.groupDetails.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblTitle
      // 
      this.lblTitle.Size = new Size( 230, 36 );
      // 
      // cmbYourWebsite
      // 
      this.cmbYourWebsite.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbYourWebsite.FormattingEnabled = true;
      this.cmbYourWebsite.Location = new Point( 134, 72 );
      this.cmbYourWebsite.Name = "cmbYourWebsite";
      this.cmbYourWebsite.Size = new Size( 224, 21 );
      this.cmbYourWebsite.TabIndex = 40;
      // 
      // lblEndDate
      // 
      this.lblEndDate.AutoSize = true;
      this.lblEndDate.Location = new Point( 6, 128 );
      this.lblEndDate.Name = "lblEndDate";
      this.lblEndDate.Size = new Size( 50, 13 );
      this.lblEndDate.TabIndex = 38;
      this.lblEndDate.Text = "End date";
      // 
      // lblStartDate
      // 
      this.lblStartDate.AutoSize = true;
      this.lblStartDate.Location = new Point( 6, 102 );
      this.lblStartDate.Name = "lblStartDate";
      this.lblStartDate.Size = new Size( 53, 13 );
      this.lblStartDate.TabIndex = 36;
      this.lblStartDate.Text = "Start date";
      // 
      // cmbCampaignType
      // 
      this.cmbCampaignType.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbCampaignType.FormattingEnabled = true;
      this.cmbCampaignType.Items.AddRange( new object[] {
            "Banner",
            "Simple link",
            "Advertorial"} );
      this.cmbCampaignType.Location = new Point( 134, 45 );
      this.cmbCampaignType.Name = "cmbCampaignType";
      this.cmbCampaignType.Size = new Size( 224, 21 );
      this.cmbCampaignType.TabIndex = 35;
      this.cmbCampaignType.SelectedValueChanged += new EventHandler( this.cmbCampaignType_SelectedValueChanged );
      // 
      // lblCampaignType
      // 
      this.lblCampaignType.AutoSize = true;
      this.lblCampaignType.Location = new Point( 6, 48 );
      this.lblCampaignType.Name = "lblCampaignType";
      this.lblCampaignType.Size = new Size( 77, 13 );
      this.lblCampaignType.TabIndex = 34;
      this.lblCampaignType.Text = "Campaign type";
      // 
      // cmbClient
      // 
      this.cmbClient.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbClient.FormattingEnabled = true;
      this.cmbClient.Location = new Point( 130, 19 );
      this.cmbClient.Name = "cmbClient";
      this.cmbClient.Size = new Size( 228, 21 );
      this.cmbClient.TabIndex = 33;
      // 
      // lblCosts
      // 
      this.lblCosts.AutoSize = true;
      this.lblCosts.Location = new Point( 8, 532 );
      this.lblCosts.Name = "lblCosts";
      this.lblCosts.Size = new Size( 82, 13 );
      this.lblCosts.TabIndex = 32;
      this.lblCosts.Text = "Income / month";
      this.lblCosts.Visible = false;
      // 
      // lblYourWebsite
      // 
      this.lblYourWebsite.AutoSize = true;
      this.lblYourWebsite.Location = new Point( 6, 76 );
      this.lblYourWebsite.Name = "lblYourWebsite";
      this.lblYourWebsite.Size = new Size( 68, 13 );
      this.lblYourWebsite.TabIndex = 29;
      this.lblYourWebsite.Text = "Your website";
      // 
      // lblCampain
      // 
      this.lblCampain.AutoSize = true;
      this.lblCampain.Location = new Point( 6, 22 );
      this.lblCampain.Name = "lblCampain";
      this.lblCampain.Size = new Size( 73, 13 );
      this.lblCampain.TabIndex = 28;
      this.lblCampain.Text = "Campaign title";
      // 
      // lblPayDay
      // 
      this.lblPayDay.AutoSize = true;
      this.lblPayDay.Location = new Point( 6, 154 );
      this.lblPayDay.Name = "lblPayDay";
      this.lblPayDay.Size = new Size( 45, 13 );
      this.lblPayDay.TabIndex = 43;
      this.lblPayDay.Text = "Pay day";
      // 
      // lblAdUnits
      // 
      this.lblAdUnits.Location = new Point( 6, 26 );
      this.lblAdUnits.Name = "lblAdUnits";
      this.lblAdUnits.Size = new Size( 130, 21 );
      this.lblAdUnits.TabIndex = 45;
      this.lblAdUnits.Text = "Available ad units:";
      // 
      // EndDatePicker
      // 
      this.EndDatePicker.Location = new Point( 134, 125 );
      this.EndDatePicker.Name = "EndDatePicker";
      this.EndDatePicker.Size = new Size( 224, 20 );
      this.EndDatePicker.TabIndex = 47;
      // 
      // StartDatePicker
      // 
      this.StartDatePicker.Location = new Point( 134, 99 );
      this.StartDatePicker.Name = "StartDatePicker";
      this.StartDatePicker.Size = new Size( 224, 20 );
      this.StartDatePicker.TabIndex = 46;
      // 
      // listAdUnits
      // 
      this.listAdUnits.CheckBoxes = true;
      this.listAdUnits.Columns.AddRange( new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3} );
      this.listAdUnits.FullRowSelect = true;
      this.listAdUnits.GridLines = true;
      this.listAdUnits.HideSelection = false;
      this.listAdUnits.Location = new Point( 9, 50 );
      this.listAdUnits.MultiSelect = false;
      this.listAdUnits.Name = "listAdUnits";
      this.listAdUnits.Size = new Size( 349, 113 );
      this.listAdUnits.TabIndex = 48;
      this.listAdUnits.UseCompatibleStateImageBehavior = false;
      this.listAdUnits.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "ID";
      this.columnHeader1.Width = 38;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Unit name";
      this.columnHeader2.Width = 200;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Price";
      this.columnHeader3.Width = 70;
      // 
      // txtCampain
      // 
      this.txtCampain.BackColor = Color.White;
      this.txtCampain.FieldDataType = "string";
      this.txtCampain.FieldMandatory = true;
      this.txtCampain.Location = new Point( 134, 19 );
      this.txtCampain.Name = "txtCampain";
      this.txtCampain.Size = new Size( 224, 20 );
      this.txtCampain.TabIndex = 49;
      // 
      // txtCosts
      // 
      this.txtCosts.BackColor = Color.White;
      this.txtCosts.FieldDataType = "double";
      this.txtCosts.FieldMandatory = true;
      this.txtCosts.Location = new Point( 133, 529 );
      this.txtCosts.Name = "txtCosts";
      this.txtCosts.Size = new Size( 96, 20 );
      this.txtCosts.TabIndex = 50;
      this.txtCosts.TextAlign = HorizontalAlignment.Right;
      this.txtCosts.Visible = false;
      // 
      // txtPayDay
      // 
      this.txtPayDay.BackColor = Color.White;
      this.txtPayDay.FieldDataType = "integer";
      this.txtPayDay.FieldMandatory = true;
      this.txtPayDay.Location = new Point( 134, 151 );
      this.txtPayDay.Name = "txtPayDay";
      this.txtPayDay.Size = new Size( 54, 20 );
      this.txtPayDay.TabIndex = 51;
      this.txtPayDay.TextAlign = HorizontalAlignment.Right;
      // 
      // groupClient
      // 
      this.groupClient.Controls.Add( this.label2 );
      this.groupClient.Controls.Add( this.txtEmail );
      this.groupClient.Controls.Add( this.label1 );
      this.groupClient.Controls.Add( this.txtNewClient );
      this.groupClient.Controls.Add( this.radioExistingClient );
      this.groupClient.Controls.Add( this.radioNewClient );
      this.groupClient.Controls.Add( this.cmbClient );
      this.groupClient.Location = new Point( 3, 410 );
      this.groupClient.Name = "groupClient";
      this.groupClient.Size = new Size( 364, 113 );
      this.groupClient.TabIndex = 52;
      this.groupClient.TabStop = false;
      this.groupClient.Text = "Client";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point( 127, 82 );
      this.label2.Name = "label2";
      this.label2.Size = new Size( 35, 13 );
      this.label2.TabIndex = 55;
      this.label2.Text = "Email:";
      // 
      // txtEmail
      // 
      this.txtEmail.BackColor = Color.White;
      this.txtEmail.Enabled = false;
      this.txtEmail.FieldDataType = "string";
      this.txtEmail.FieldMandatory = false;
      this.txtEmail.Location = new Point( 195, 79 );
      this.txtEmail.Name = "txtEmail";
      this.txtEmail.Size = new Size( 163, 20 );
      this.txtEmail.TabIndex = 54;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new Point( 127, 56 );
      this.label1.Name = "label1";
      this.label1.Size = new Size( 38, 13 );
      this.label1.TabIndex = 53;
      this.label1.Text = "Name:";
      // 
      // txtNewClient
      // 
      this.txtNewClient.BackColor = Color.White;
      this.txtNewClient.Enabled = false;
      this.txtNewClient.FieldDataType = "string";
      this.txtNewClient.FieldMandatory = false;
      this.txtNewClient.Location = new Point( 195, 53 );
      this.txtNewClient.Name = "txtNewClient";
      this.txtNewClient.Size = new Size( 163, 20 );
      this.txtNewClient.TabIndex = 52;
      // 
      // radioExistingClient
      // 
      this.radioExistingClient.AutoSize = true;
      this.radioExistingClient.Checked = true;
      this.radioExistingClient.Location = new Point( 6, 20 );
      this.radioExistingClient.Name = "radioExistingClient";
      this.radioExistingClient.Size = new Size( 89, 17 );
      this.radioExistingClient.TabIndex = 1;
      this.radioExistingClient.TabStop = true;
      this.radioExistingClient.Text = "Existing client";
      this.radioExistingClient.UseVisualStyleBackColor = true;
      this.radioExistingClient.CheckedChanged += new EventHandler( this.radioExistingClient_CheckedChanged );
      // 
      // radioNewClient
      // 
      this.radioNewClient.AutoSize = true;
      this.radioNewClient.Location = new Point( 6, 54 );
      this.radioNewClient.Name = "radioNewClient";
      this.radioNewClient.Size = new Size( 75, 17 );
      this.radioNewClient.TabIndex = 0;
      this.radioNewClient.Text = "New client";
      this.radioNewClient.UseVisualStyleBackColor = true;
      // 
      // groupAdUnits
      // 
      this.groupAdUnits.Controls.Add( this.lblAdUnits );
      this.groupAdUnits.Controls.Add( this.listAdUnits );
      this.groupAdUnits.Location = new Point( 3, 230 );
      this.groupAdUnits.Name = "groupAdUnits";
      this.groupAdUnits.Size = new Size( 364, 174 );
      this.groupAdUnits.TabIndex = 15;
      this.groupAdUnits.TabStop = false;
      this.groupAdUnits.Text = "Select ad units for this campaign";
      // 
      // groupDetails
      // 
      this.groupDetails.Controls.Add( this.txtPayDay );
      this.groupDetails.Controls.Add( this.txtCampain );
      this.groupDetails.Controls.Add( this.lblYourWebsite );
      this.groupDetails.Controls.Add( this.lblCampain );
      this.groupDetails.Controls.Add( this.cmbYourWebsite );
      this.groupDetails.Controls.Add( this.lblStartDate );
      this.groupDetails.Controls.Add( this.lblEndDate );
      this.groupDetails.Controls.Add( this.lblPayDay );
      this.groupDetails.Controls.Add( this.EndDatePicker );
      this.groupDetails.Controls.Add( this.cmbCampaignType );
      this.groupDetails.Controls.Add( this.StartDatePicker );
      this.groupDetails.Controls.Add( this.lblCampaignType );
      this.groupDetails.Location = new Point( 3, 41 );
      this.groupDetails.Name = "groupDetails";
      this.groupDetails.Size = new Size( 364, 183 );
      this.groupDetails.TabIndex = 53;
      this.groupDetails.TabStop = false;
      this.groupDetails.Text = "Campaign details";
      // 
      // AddPublisherCampaignMask
      // 
      this.AutoScaleDimensions = new SizeF( 6F, 13F );
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add( this.groupDetails );
      this.Controls.Add( this.groupClient );
      this.Controls.Add( this.txtCosts );
      this.Controls.Add( this.lblCosts );
      this.Controls.Add( this.groupAdUnits );
      this.Name = "AddPublisherCampaignMask";
      this.Size = new Size( 380, 573 );
      this.Controls.SetChildIndex( this.lblTitle, 0 );
      this.Controls.SetChildIndex( this.groupAdUnits, 0 );
      this.Controls.SetChildIndex( this.lblCosts, 0 );
      this.Controls.SetChildIndex( this.txtCosts, 0 );
      this.Controls.SetChildIndex( this.groupClient, 0 );
      this.Controls.SetChildIndex( this.groupDetails, 0 );
      this.groupClient.ResumeLayout( false );
      this.groupClient.PerformLayout();
      this.groupAdUnits.ResumeLayout( false );
      this.groupDetails.ResumeLayout( false );
      this.groupDetails.PerformLayout();
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

  }

}
