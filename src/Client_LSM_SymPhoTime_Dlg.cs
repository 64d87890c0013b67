/*
 * A WinForms dialog that drives a measurement server through Module1's bindings: it requests image
 * scans or point measurements, then stops each run by hand, on a timer or on feedback, and can
 * restart in a loop. Load binds the library, reads the status texts and sets bLoaded, and the
 * guarded handlers do nothing until then. After Init Connection, every change of edtState's text
 * goes through edtState_TextChanged, which sets the buttons and the poll interval. iStopFired
 * records who ended a run. tmrSynchronize copies the public strings and flags set by Module1's
 * callbacks into the labels and the memo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Globalization;

using System.Runtime.InteropServices;

namespace Client_w_Stress
{
    public partial class Client_LSM_SymPhoTime_Dlg : Form
    {
        #region Form designer code
        /// <summary>
        /// The designer sets several control values, and Load later sets more, so the handlers that
        /// depend on other controls check bLoaded before acting.
        /// </summary>
        public Client_LSM_SymPhoTime_Dlg()
        {
            InitializeComponent();
        }




        ////////////////////////////////////////////////////////////////////////
        /// 
        public void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Client_LSM_SymPhoTime_Dlg));
            grpMandatory = new GroupBox();
            sedtPixX = new NumericUpDown();
            cbxResolUnit = new ComboBox();
            lblSpatialResol = new Label();
            sedtResol = new NumericUpDown();
            chkSquare = new CheckBox();
            sedtPixY = new NumericUpDown();
            lblPixels = new Label();
            pnlScanDirection = new Panel();
            rbtnBiDirectional = new RadioButton();
            rbtnMonoDirectional = new RadioButton();
            rbtnPointMeas = new RadioButton();
            rbtnImageScan = new RadioButton();
            chkTestMeas = new CheckBox();
            lblTimes = new Label();
            grpImgOptional = new GroupBox();
            cbxTimePerImageUnit = new ComboBox();
            sedtTimePerImage = new NumericUpDown();
            chkTimePerImage = new CheckBox();
            cbxTimePerPixelUnit = new ComboBox();
            sedtTimePerPixel = new NumericUpDown();
            chkTimePerPixel = new CheckBox();
            grpOptional = new GroupBox();
            grpLaserInfos = new GroupBox();
            lblRepetitionRate = new Label();
            lblMHz = new Label();
            sedtRepetitionRate = new NumericUpDown();
            lblPulsePattern = new Label();
            cbxPulsePattern = new ComboBox();
            lblPerCent8 = new Label();
            chkLaserOn8 = new CheckBox();
            sedtLaserIntensity8 = new NumericUpDown();
            lblPerCent7 = new Label();
            chkLaserOn7 = new CheckBox();
            sedtLaserIntensity7 = new NumericUpDown();
            lblPerCent6 = new Label();
            chkLaserOn6 = new CheckBox();
            sedtLaserIntensity6 = new NumericUpDown();
            lblPerCent5 = new Label();
            chkLaserOn5 = new CheckBox();
            sedtLaserIntensity5 = new NumericUpDown();
            lblPerCent4 = new Label();
            chkLaserOn4 = new CheckBox();
            sedtLaserIntensity4 = new NumericUpDown();
            lblPerCent3 = new Label();
            chkLaserOn3 = new CheckBox();
            sedtLaserIntensity3 = new NumericUpDown();
            lblPerCent2 = new Label();
            chkLaserOn2 = new CheckBox();
            sedtLaserIntensity2 = new NumericUpDown();
            lblPerCent1 = new Label();
            chkLaserOn1 = new CheckBox();
            sedtLaserIntensity1 = new NumericUpDown();
            chkLaserInfos = new CheckBox();
            edtComment = new TextBox();
            edtGroupname = new TextBox();
            edtFilename = new TextBox();
            chkComment = new CheckBox();
            chkGroupname = new CheckBox();
            chkFilename = new CheckBox();
            grpConnection = new GroupBox();
            edtState = new TextBox();
            lblState = new Label();
            btnInitConnection = new Button();
            sedtPort = new NumericUpDown();
            lblPort = new Label();
            edtIPAdrFld4 = new TextBox();
            edtIPAdrFld3 = new TextBox();
            lblIPAdrSep3 = new Label();
            edtIPAdrFld2 = new TextBox();
            lblIPAdrSep2 = new Label();
            edtIPAdrFld1 = new TextBox();
            lblIPAdrSep1 = new Label();
            lblIPAdress = new Label();
            rbtnOtherHost = new RadioButton();
            rbtnLocal = new RadioButton();
            lblVersion = new Label();
            lblDLLVersionTitle = new Label();
            lblDLLVersion = new Label();
            btnToggleLogWin = new Button();
            lblSPTVersion = new Label();
            lblSPTVersionTitle = new Label();
            memoResults = new TextBox();
            tmrStatusPoll = new System.Windows.Forms.Timer(components);
            btnClear = new Button();
            grpMeasurement = new GroupBox();
            cbxStopReason = new ComboBox();
            lblNACKRec = new Label();
            sedtNACKRecords = new NumericUpDown();
            chkFeedbackConditionedStop = new CheckBox();
            chkRestart = new CheckBox();
            btnStopMeas = new Button();
            sedtAutoStopTime = new NumericUpDown();
            lblSeconds = new Label();
            chkAutoStop = new CheckBox();
            btnStartMeas = new Button();
            lblProtocoll = new Label();
            tmrAutoStop = new System.Windows.Forms.Timer(components);
            tmrSynchronize = new System.Windows.Forms.Timer(components);
            grpMandatory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtPixX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtResol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtPixY)).BeginInit();
            pnlScanDirection.SuspendLayout();
            grpImgOptional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtTimePerImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtTimePerPixel)).BeginInit();
            grpOptional.SuspendLayout();
            grpLaserInfos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtRepetitionRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity1)).BeginInit();
            grpConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtPort)).BeginInit();
            grpMeasurement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtNACKRecords)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sedtAutoStopTime)).BeginInit();
            SuspendLayout();
            // 
            // grpMandatory
            // 
            grpMandatory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpMandatory.Controls.Add(sedtPixX);
            grpMandatory.Controls.Add(cbxResolUnit);
            grpMandatory.Controls.Add(lblSpatialResol);
            grpMandatory.Controls.Add(sedtResol);
            grpMandatory.Controls.Add(chkSquare);
            grpMandatory.Controls.Add(sedtPixY);
            grpMandatory.Controls.Add(lblPixels);
            grpMandatory.Controls.Add(pnlScanDirection);
            grpMandatory.Controls.Add(rbtnPointMeas);
            grpMandatory.Controls.Add(rbtnImageScan);
            grpMandatory.Controls.Add(chkTestMeas);
            grpMandatory.Controls.Add(lblTimes);
            grpMandatory.Location = new System.Drawing.Point(24, 32);
            grpMandatory.Name = "grpMandatory";
            grpMandatory.Size = new System.Drawing.Size(423, 114);
            grpMandatory.TabIndex = 0;
            grpMandatory.TabStop = false;
            grpMandatory.Text = "   Mandatory   ";
            // 
            // sedtPixX
            // 
            sedtPixX.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtPixX.Font = new System.Drawing.Font("Courier New", 8F);
            sedtPixX.Location = new System.Drawing.Point(284, 41);
            sedtPixX.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            sedtPixX.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            sedtPixX.Name = "sedtPixX";
            sedtPixX.Size = new System.Drawing.Size(44, 20);
            sedtPixX.TabIndex = 6;
            sedtPixX.TextAlign = HorizontalAlignment.Right;
            sedtPixX.Value = new decimal(new int[] { 64, 0, 0, 0 });
            sedtPixX.ValueChanged += new System.EventHandler(sedtPixX_ValueChanged);
            // 
            // cbxResolUnit
            // 
            cbxResolUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbxResolUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxResolUnit.Font = new System.Drawing.Font("Courier New", 8F);
            cbxResolUnit.FormattingEnabled = true;
            cbxResolUnit.Items.AddRange(new object[] { "mm", "µm", "nm" });
            cbxResolUnit.Location = new System.Drawing.Point(329, 85);
            cbxResolUnit.Name = "cbxResolUnit";
            cbxResolUnit.Size = new System.Drawing.Size(42, 22);
            cbxResolUnit.TabIndex = 13;
            // 
            // lblSpatialResol
            // 
            lblSpatialResol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblSpatialResol.AutoSize = true;
            lblSpatialResol.Location = new System.Drawing.Point(163, 88);
            lblSpatialResol.Name = "lblSpatialResol";
            lblSpatialResol.Size = new System.Drawing.Size(95, 14);
            lblSpatialResol.TabIndex = 12;
            lblSpatialResol.Text = "Spatial Resolution:";
            // 
            // sedtResol
            // 
            sedtResol.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtResol.Font = new System.Drawing.Font("Courier New", 8F);
            sedtResol.Location = new System.Drawing.Point(284, 86);
            sedtResol.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            sedtResol.Name = "sedtResol";
            sedtResol.Size = new System.Drawing.Size(44, 20);
            sedtResol.TabIndex = 11;
            sedtResol.TextAlign = HorizontalAlignment.Right;
            sedtResol.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // chkSquare
            // 
            chkSquare.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkSquare.Checked = true;
            chkSquare.CheckState = CheckState.Checked;
            chkSquare.Location = new System.Drawing.Point(165, 44);
            chkSquare.Name = "chkSquare";
            chkSquare.Size = new System.Drawing.Size(76, 17);
            chkSquare.TabIndex = 10;
            chkSquare.Text = "Square";
            chkSquare.UseVisualStyleBackColor = true;
            chkSquare.CheckedChanged += new System.EventHandler(chkSquare_CheckedChanged);
            // 
            // sedtPixY
            // 
            sedtPixY.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtPixY.Enabled = false;
            sedtPixY.Font = new System.Drawing.Font("Courier New", 8F);
            sedtPixY.Location = new System.Drawing.Point(352, 41);
            sedtPixY.Maximum = new decimal(new int[] { 512, 0, 0, 0 });
            sedtPixY.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
            sedtPixY.Name = "sedtPixY";
            sedtPixY.Size = new System.Drawing.Size(44, 20);
            sedtPixY.TabIndex = 8;
            sedtPixY.TextAlign = HorizontalAlignment.Right;
            sedtPixY.Value = new decimal(new int[] { 64, 0, 0, 0 });
            // 
            // lblPixels
            // 
            lblPixels.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPixels.AutoSize = true;
            lblPixels.Location = new System.Drawing.Point(247, 46);
            lblPixels.Name = "lblPixels";
            lblPixels.Size = new System.Drawing.Size(38, 14);
            lblPixels.TabIndex = 7;
            lblPixels.Text = "Pixels:";
            // 
            // pnlScanDirection
            // 
            pnlScanDirection.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlScanDirection.Controls.Add(rbtnBiDirectional);
            pnlScanDirection.Controls.Add(rbtnMonoDirectional);
            pnlScanDirection.Location = new System.Drawing.Point(153, 65);
            pnlScanDirection.Name = "pnlScanDirection";
            pnlScanDirection.Size = new System.Drawing.Size(219, 19);
            pnlScanDirection.TabIndex = 5;
            // 
            // rbtnBiDirectional
            // 
            rbtnBiDirectional.AutoSize = true;
            rbtnBiDirectional.Location = new System.Drawing.Point(138, 1);
            rbtnBiDirectional.Name = "rbtnBiDirectional";
            rbtnBiDirectional.Size = new System.Drawing.Size(83, 18);
            rbtnBiDirectional.TabIndex = 6;
            rbtnBiDirectional.Text = "Bidirectional";
            rbtnBiDirectional.UseVisualStyleBackColor = true;
            // 
            // rbtnMonoDirectional
            // 
            rbtnMonoDirectional.AutoSize = true;
            rbtnMonoDirectional.Checked = true;
            rbtnMonoDirectional.Location = new System.Drawing.Point(13, 1);
            rbtnMonoDirectional.Name = "rbtnMonoDirectional";
            rbtnMonoDirectional.Size = new System.Drawing.Size(100, 18);
            rbtnMonoDirectional.TabIndex = 5;
            rbtnMonoDirectional.TabStop = true;
            rbtnMonoDirectional.Text = "Monodirectional";
            rbtnMonoDirectional.UseVisualStyleBackColor = true;
            // 
            // rbtnPointMeas
            // 
            rbtnPointMeas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbtnPointMeas.AutoSize = true;
            rbtnPointMeas.Location = new System.Drawing.Point(290, 20);
            rbtnPointMeas.Name = "rbtnPointMeas";
            rbtnPointMeas.Size = new System.Drawing.Size(116, 18);
            rbtnPointMeas.TabIndex = 2;
            rbtnPointMeas.Text = "Point Measurement";
            rbtnPointMeas.UseVisualStyleBackColor = true;
            // 
            // rbtnImageScan
            // 
            rbtnImageScan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rbtnImageScan.AutoSize = true;
            rbtnImageScan.Checked = true;
            rbtnImageScan.Location = new System.Drawing.Point(166, 20);
            rbtnImageScan.Name = "rbtnImageScan";
            rbtnImageScan.Size = new System.Drawing.Size(81, 18);
            rbtnImageScan.TabIndex = 1;
            rbtnImageScan.TabStop = true;
            rbtnImageScan.Text = "Image Scan";
            rbtnImageScan.UseVisualStyleBackColor = true;
            rbtnImageScan.CheckedChanged += new System.EventHandler(rbtnImageScan_CheckedChanged);
            // 
            // chkTestMeas
            // 
            chkTestMeas.AutoSize = true;
            chkTestMeas.Location = new System.Drawing.Point(17, 20);
            chkTestMeas.Name = "chkTestMeas";
            chkTestMeas.Size = new System.Drawing.Size(114, 18);
            chkTestMeas.TabIndex = 0;
            chkTestMeas.Text = "Test Measurement";
            chkTestMeas.UseVisualStyleBackColor = true;
            // 
            // lblTimes
            // 
            lblTimes.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblTimes.AutoSize = true;
            lblTimes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTimes.Location = new System.Drawing.Point(333, 43);
            lblTimes.Name = "lblTimes";
            lblTimes.Size = new System.Drawing.Size(14, 16);
            lblTimes.TabIndex = 9;
            lblTimes.Text = "x";
            // 
            // grpImgOptional
            // 
            grpImgOptional.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpImgOptional.Controls.Add(cbxTimePerImageUnit);
            grpImgOptional.Controls.Add(sedtTimePerImage);
            grpImgOptional.Controls.Add(chkTimePerImage);
            grpImgOptional.Controls.Add(cbxTimePerPixelUnit);
            grpImgOptional.Controls.Add(sedtTimePerPixel);
            grpImgOptional.Controls.Add(chkTimePerPixel);
            grpImgOptional.Location = new System.Drawing.Point(24, 154);
            grpImgOptional.Name = "grpImgOptional";
            grpImgOptional.Size = new System.Drawing.Size(423, 72);
            grpImgOptional.TabIndex = 1;
            grpImgOptional.TabStop = false;
            grpImgOptional.Text = "   Optional (Image Only)   ";
            // 
            // cbxTimePerImageUnit
            // 
            cbxTimePerImageUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbxTimePerImageUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxTimePerImageUnit.Font = new System.Drawing.Font("Courier New", 8F);
            cbxTimePerImageUnit.FormattingEnabled = true;
            cbxTimePerImageUnit.Items.AddRange(new object[] { "s", "ms", "µs" });
            cbxTimePerImageUnit.Location = new System.Drawing.Point(329, 43);
            cbxTimePerImageUnit.Name = "cbxTimePerImageUnit";
            cbxTimePerImageUnit.Size = new System.Drawing.Size(42, 22);
            cbxTimePerImageUnit.TabIndex = 18;
            // 
            // sedtTimePerImage
            // 
            sedtTimePerImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtTimePerImage.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            sedtTimePerImage.Location = new System.Drawing.Point(284, 44);
            sedtTimePerImage.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            sedtTimePerImage.Name = "sedtTimePerImage";
            sedtTimePerImage.Size = new System.Drawing.Size(44, 20);
            sedtTimePerImage.TabIndex = 17;
            sedtTimePerImage.TextAlign = HorizontalAlignment.Right;
            // 
            // chkTimePerImage
            // 
            chkTimePerImage.AutoSize = true;
            chkTimePerImage.Location = new System.Drawing.Point(17, 45);
            chkTimePerImage.Name = "chkTimePerImage";
            chkTimePerImage.Size = new System.Drawing.Size(155, 18);
            chkTimePerImage.TabIndex = 16;
            chkTimePerImage.Text = "Time per Image (estimated)";
            chkTimePerImage.UseVisualStyleBackColor = true;
            // 
            // cbxTimePerPixelUnit
            // 
            cbxTimePerPixelUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cbxTimePerPixelUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxTimePerPixelUnit.Font = new System.Drawing.Font("Courier New", 8F);
            cbxTimePerPixelUnit.FormattingEnabled = true;
            cbxTimePerPixelUnit.Items.AddRange(new object[] { "ms", "µs" });
            cbxTimePerPixelUnit.Location = new System.Drawing.Point(329, 19);
            cbxTimePerPixelUnit.Name = "cbxTimePerPixelUnit";
            cbxTimePerPixelUnit.Size = new System.Drawing.Size(42, 22);
            cbxTimePerPixelUnit.TabIndex = 15;
            // 
            // sedtTimePerPixel
            // 
            sedtTimePerPixel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtTimePerPixel.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            sedtTimePerPixel.Location = new System.Drawing.Point(284, 20);
            sedtTimePerPixel.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            sedtTimePerPixel.Name = "sedtTimePerPixel";
            sedtTimePerPixel.Size = new System.Drawing.Size(44, 20);
            sedtTimePerPixel.TabIndex = 14;
            sedtTimePerPixel.TextAlign = HorizontalAlignment.Right;
            // 
            // chkTimePerPixel
            // 
            chkTimePerPixel.AutoSize = true;
            chkTimePerPixel.Location = new System.Drawing.Point(17, 22);
            chkTimePerPixel.Name = "chkTimePerPixel";
            chkTimePerPixel.Size = new System.Drawing.Size(92, 18);
            chkTimePerPixel.TabIndex = 1;
            chkTimePerPixel.Text = "Time per Pixel";
            chkTimePerPixel.UseVisualStyleBackColor = true;
            // 
            // grpOptional
            // 
            grpOptional.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpOptional.Controls.Add(grpLaserInfos);
            grpOptional.Controls.Add(chkLaserInfos);
            grpOptional.Controls.Add(edtComment);
            grpOptional.Controls.Add(edtGroupname);
            grpOptional.Controls.Add(edtFilename);
            grpOptional.Controls.Add(chkComment);
            grpOptional.Controls.Add(chkGroupname);
            grpOptional.Controls.Add(chkFilename);
            grpOptional.Location = new System.Drawing.Point(24, 235);
            grpOptional.Name = "grpOptional";
            grpOptional.Size = new System.Drawing.Size(423, 259);
            grpOptional.TabIndex = 2;
            grpOptional.TabStop = false;
            grpOptional.Text = "   Optional  (exemplarly; others could easily be added…)   ";
            // 
            // grpLaserInfos
            // 
            grpLaserInfos.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpLaserInfos.Controls.Add(lblRepetitionRate);
            grpLaserInfos.Controls.Add(lblMHz);
            grpLaserInfos.Controls.Add(sedtRepetitionRate);
            grpLaserInfos.Controls.Add(lblPulsePattern);
            grpLaserInfos.Controls.Add(cbxPulsePattern);
            grpLaserInfos.Controls.Add(lblPerCent8);
            grpLaserInfos.Controls.Add(chkLaserOn8);
            grpLaserInfos.Controls.Add(sedtLaserIntensity8);
            grpLaserInfos.Controls.Add(lblPerCent7);
            grpLaserInfos.Controls.Add(chkLaserOn7);
            grpLaserInfos.Controls.Add(sedtLaserIntensity7);
            grpLaserInfos.Controls.Add(lblPerCent6);
            grpLaserInfos.Controls.Add(chkLaserOn6);
            grpLaserInfos.Controls.Add(sedtLaserIntensity6);
            grpLaserInfos.Controls.Add(lblPerCent5);
            grpLaserInfos.Controls.Add(chkLaserOn5);
            grpLaserInfos.Controls.Add(sedtLaserIntensity5);
            grpLaserInfos.Controls.Add(lblPerCent4);
            grpLaserInfos.Controls.Add(chkLaserOn4);
            grpLaserInfos.Controls.Add(sedtLaserIntensity4);
            grpLaserInfos.Controls.Add(lblPerCent3);
            grpLaserInfos.Controls.Add(chkLaserOn3);
            grpLaserInfos.Controls.Add(sedtLaserIntensity3);
            grpLaserInfos.Controls.Add(lblPerCent2);
            grpLaserInfos.Controls.Add(chkLaserOn2);
            grpLaserInfos.Controls.Add(sedtLaserIntensity2);
            grpLaserInfos.Controls.Add(lblPerCent1);
            grpLaserInfos.Controls.Add(chkLaserOn1);
            grpLaserInfos.Controls.Add(sedtLaserIntensity1);
            grpLaserInfos.Location = new System.Drawing.Point(99, 117);
            grpLaserInfos.Name = "grpLaserInfos";
            grpLaserInfos.Size = new System.Drawing.Size(320, 136);
            grpLaserInfos.TabIndex = 9;
            grpLaserInfos.TabStop = false;
            grpLaserInfos.Text = "   Laser Infos   ";
            // 
            // lblRepetitionRate
            // 
            lblRepetitionRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblRepetitionRate.Location = new System.Drawing.Point(149, 24);
            lblRepetitionRate.Name = "lblRepetitionRate";
            lblRepetitionRate.Size = new System.Drawing.Size(82, 15);
            lblRepetitionRate.TabIndex = 60;
            lblRepetitionRate.Text = "Repetition Rate:";
            lblRepetitionRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMHz
            // 
            lblMHz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblMHz.Location = new System.Drawing.Point(290, 24);
            lblMHz.Name = "lblMHz";
            lblMHz.Size = new System.Drawing.Size(28, 15);
            lblMHz.TabIndex = 59;
            lblMHz.Text = "MHz";
            lblMHz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sedtRepetitionRate
            // 
            sedtRepetitionRate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtRepetitionRate.DecimalPlaces = 2;
            sedtRepetitionRate.Font = new System.Drawing.Font("Courier New", 8F);
            sedtRepetitionRate.Location = new System.Drawing.Point(230, 20);
            sedtRepetitionRate.Maximum = new decimal(new int[] { 80, 0, 0, 0 });
            sedtRepetitionRate.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            sedtRepetitionRate.Name = "sedtRepetitionRate";
            sedtRepetitionRate.Size = new System.Drawing.Size(61, 20);
            sedtRepetitionRate.TabIndex = 58;
            sedtRepetitionRate.TextAlign = HorizontalAlignment.Right;
            sedtRepetitionRate.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // lblPulsePattern
            // 
            lblPulsePattern.Location = new System.Drawing.Point(6, 24);
            lblPulsePattern.Name = "lblPulsePattern";
            lblPulsePattern.Size = new System.Drawing.Size(44, 15);
            lblPulsePattern.TabIndex = 57;
            lblPulsePattern.Text = "Pattern:";
            lblPulsePattern.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxPulsePattern
            // 
            cbxPulsePattern.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxPulsePattern.Font = new System.Drawing.Font("Courier New", 8F);
            cbxPulsePattern.FormattingEnabled = true;
            cbxPulsePattern.Items.AddRange(new object[] { "Standard", "PIE" });
            cbxPulsePattern.Location = new System.Drawing.Point(55, 20);
            cbxPulsePattern.MaxDropDownItems = 6;
            cbxPulsePattern.Name = "cbxPulsePattern";
            cbxPulsePattern.Size = new System.Drawing.Size(86, 22);
            cbxPulsePattern.TabIndex = 56;
            // 
            // lblPerCent8
            // 
            lblPerCent8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPerCent8.Location = new System.Drawing.Point(303, 114);
            lblPerCent8.Name = "lblPerCent8";
            lblPerCent8.Size = new System.Drawing.Size(14, 15);
            lblPerCent8.TabIndex = 55;
            lblPerCent8.Text = "%";
            lblPerCent8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn8
            // 
            chkLaserOn8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLaserOn8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn8.Location = new System.Drawing.Point(163, 113);
            chkLaserOn8.Name = "chkLaserOn8";
            chkLaserOn8.Size = new System.Drawing.Size(86, 17);
            chkLaserOn8.TabIndex = 54;
            chkLaserOn8.Text = "Laser 8:  On";
            chkLaserOn8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn8.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity8
            // 
            sedtLaserIntensity8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtLaserIntensity8.DecimalPlaces = 1;
            sedtLaserIntensity8.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity8.Location = new System.Drawing.Point(253, 111);
            sedtLaserIntensity8.Name = "sedtLaserIntensity8";
            sedtLaserIntensity8.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity8.TabIndex = 53;
            sedtLaserIntensity8.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent7
            // 
            lblPerCent7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPerCent7.Location = new System.Drawing.Point(303, 94);
            lblPerCent7.Name = "lblPerCent7";
            lblPerCent7.Size = new System.Drawing.Size(14, 15);
            lblPerCent7.TabIndex = 52;
            lblPerCent7.Text = "%";
            lblPerCent7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn7
            // 
            chkLaserOn7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLaserOn7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn7.Location = new System.Drawing.Point(163, 93);
            chkLaserOn7.Name = "chkLaserOn7";
            chkLaserOn7.Size = new System.Drawing.Size(86, 17);
            chkLaserOn7.TabIndex = 51;
            chkLaserOn7.Text = "Laser 7:  On";
            chkLaserOn7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn7.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity7
            // 
            sedtLaserIntensity7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtLaserIntensity7.DecimalPlaces = 1;
            sedtLaserIntensity7.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity7.Location = new System.Drawing.Point(253, 91);
            sedtLaserIntensity7.Name = "sedtLaserIntensity7";
            sedtLaserIntensity7.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity7.TabIndex = 50;
            sedtLaserIntensity7.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent6
            // 
            lblPerCent6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPerCent6.Location = new System.Drawing.Point(303, 74);
            lblPerCent6.Name = "lblPerCent6";
            lblPerCent6.Size = new System.Drawing.Size(14, 15);
            lblPerCent6.TabIndex = 49;
            lblPerCent6.Text = "%";
            lblPerCent6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn6
            // 
            chkLaserOn6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLaserOn6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn6.Location = new System.Drawing.Point(163, 73);
            chkLaserOn6.Name = "chkLaserOn6";
            chkLaserOn6.Size = new System.Drawing.Size(86, 17);
            chkLaserOn6.TabIndex = 48;
            chkLaserOn6.Text = "Laser 6:  On";
            chkLaserOn6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn6.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity6
            // 
            sedtLaserIntensity6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtLaserIntensity6.DecimalPlaces = 1;
            sedtLaserIntensity6.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity6.Location = new System.Drawing.Point(253, 71);
            sedtLaserIntensity6.Name = "sedtLaserIntensity6";
            sedtLaserIntensity6.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity6.TabIndex = 47;
            sedtLaserIntensity6.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent5
            // 
            lblPerCent5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPerCent5.Location = new System.Drawing.Point(303, 53);
            lblPerCent5.Name = "lblPerCent5";
            lblPerCent5.Size = new System.Drawing.Size(14, 15);
            lblPerCent5.TabIndex = 46;
            lblPerCent5.Text = "%";
            lblPerCent5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn5
            // 
            chkLaserOn5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkLaserOn5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn5.Location = new System.Drawing.Point(163, 52);
            chkLaserOn5.Name = "chkLaserOn5";
            chkLaserOn5.Size = new System.Drawing.Size(86, 17);
            chkLaserOn5.TabIndex = 45;
            chkLaserOn5.Text = "Laser 5:  On";
            chkLaserOn5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn5.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity5
            // 
            sedtLaserIntensity5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtLaserIntensity5.DecimalPlaces = 1;
            sedtLaserIntensity5.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity5.Location = new System.Drawing.Point(253, 50);
            sedtLaserIntensity5.Name = "sedtLaserIntensity5";
            sedtLaserIntensity5.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity5.TabIndex = 44;
            sedtLaserIntensity5.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent4
            // 
            lblPerCent4.Location = new System.Drawing.Point(143, 114);
            lblPerCent4.Name = "lblPerCent4";
            lblPerCent4.Size = new System.Drawing.Size(14, 15);
            lblPerCent4.TabIndex = 43;
            lblPerCent4.Text = "%";
            lblPerCent4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn4
            // 
            chkLaserOn4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn4.Location = new System.Drawing.Point(3, 113);
            chkLaserOn4.Name = "chkLaserOn4";
            chkLaserOn4.Size = new System.Drawing.Size(86, 17);
            chkLaserOn4.TabIndex = 42;
            chkLaserOn4.Text = "Laser 4:  On";
            chkLaserOn4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn4.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity4
            // 
            sedtLaserIntensity4.DecimalPlaces = 1;
            sedtLaserIntensity4.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity4.Location = new System.Drawing.Point(93, 111);
            sedtLaserIntensity4.Name = "sedtLaserIntensity4";
            sedtLaserIntensity4.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity4.TabIndex = 41;
            sedtLaserIntensity4.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent3
            // 
            lblPerCent3.Location = new System.Drawing.Point(143, 94);
            lblPerCent3.Name = "lblPerCent3";
            lblPerCent3.Size = new System.Drawing.Size(14, 15);
            lblPerCent3.TabIndex = 40;
            lblPerCent3.Text = "%";
            lblPerCent3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn3
            // 
            chkLaserOn3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn3.Location = new System.Drawing.Point(3, 93);
            chkLaserOn3.Name = "chkLaserOn3";
            chkLaserOn3.Size = new System.Drawing.Size(86, 17);
            chkLaserOn3.TabIndex = 39;
            chkLaserOn3.Text = "Laser 3:  On";
            chkLaserOn3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn3.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity3
            // 
            sedtLaserIntensity3.DecimalPlaces = 1;
            sedtLaserIntensity3.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity3.Location = new System.Drawing.Point(93, 91);
            sedtLaserIntensity3.Name = "sedtLaserIntensity3";
            sedtLaserIntensity3.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity3.TabIndex = 38;
            sedtLaserIntensity3.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPerCent2
            // 
            lblPerCent2.Location = new System.Drawing.Point(143, 74);
            lblPerCent2.Name = "lblPerCent2";
            lblPerCent2.Size = new System.Drawing.Size(14, 15);
            lblPerCent2.TabIndex = 37;
            lblPerCent2.Text = "%";
            lblPerCent2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn2
            // 
            chkLaserOn2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn2.Location = new System.Drawing.Point(3, 73);
            chkLaserOn2.Name = "chkLaserOn2";
            chkLaserOn2.Size = new System.Drawing.Size(86, 17);
            chkLaserOn2.TabIndex = 36;
            chkLaserOn2.Text = "Laser 2:  On";
            chkLaserOn2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn2.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity2
            // 
            sedtLaserIntensity2.DecimalPlaces = 1;
            sedtLaserIntensity2.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity2.Location = new System.Drawing.Point(93, 71);
            sedtLaserIntensity2.Name = "sedtLaserIntensity2";
            sedtLaserIntensity2.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity2.TabIndex = 35;
            sedtLaserIntensity2.TextAlign = HorizontalAlignment.Right;
            sedtLaserIntensity2.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // lblPerCent1
            // 
            lblPerCent1.Location = new System.Drawing.Point(143, 53);
            lblPerCent1.Name = "lblPerCent1";
            lblPerCent1.Size = new System.Drawing.Size(14, 15);
            lblPerCent1.TabIndex = 34;
            lblPerCent1.Text = "%";
            lblPerCent1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLaserOn1
            // 
            chkLaserOn1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn1.Location = new System.Drawing.Point(3, 52);
            chkLaserOn1.Name = "chkLaserOn1";
            chkLaserOn1.Size = new System.Drawing.Size(86, 17);
            chkLaserOn1.TabIndex = 9;
            chkLaserOn1.Text = "Laser 1:  On";
            chkLaserOn1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkLaserOn1.UseVisualStyleBackColor = true;
            // 
            // sedtLaserIntensity1
            // 
            sedtLaserIntensity1.DecimalPlaces = 1;
            sedtLaserIntensity1.Font = new System.Drawing.Font("Courier New", 8F);
            sedtLaserIntensity1.Location = new System.Drawing.Point(93, 50);
            sedtLaserIntensity1.Name = "sedtLaserIntensity1";
            sedtLaserIntensity1.Size = new System.Drawing.Size(52, 20);
            sedtLaserIntensity1.TabIndex = 7;
            sedtLaserIntensity1.TextAlign = HorizontalAlignment.Right;
            sedtLaserIntensity1.Value = new decimal(new int[] { 666, 0, 0, 65536 });
            // 
            // chkLaserInfos
            // 
            chkLaserInfos.Location = new System.Drawing.Point(17, 124);
            chkLaserInfos.Name = "chkLaserInfos";
            chkLaserInfos.Size = new System.Drawing.Size(88, 17);
            chkLaserInfos.TabIndex = 8;
            chkLaserInfos.Text = "Laser Infos";
            chkLaserInfos.UseVisualStyleBackColor = true;
            // 
            // edtComment
            // 
            edtComment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edtComment.Font = new System.Drawing.Font("Courier New", 8F);
            edtComment.Location = new System.Drawing.Point(99, 66);
            edtComment.Multiline = true;
            edtComment.Name = "edtComment";
            edtComment.ScrollBars = ScrollBars.Vertical;
            edtComment.Size = new System.Drawing.Size(319, 49);
            edtComment.TabIndex = 7;
            // 
            // edtGroupname
            // 
            edtGroupname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edtGroupname.Font = new System.Drawing.Font("Courier New", 8F);
            edtGroupname.Location = new System.Drawing.Point(99, 43);
            edtGroupname.Name = "edtGroupname";
            edtGroupname.Size = new System.Drawing.Size(319, 20);
            edtGroupname.TabIndex = 6;
            // 
            // edtFilename
            // 
            edtFilename.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edtFilename.Font = new System.Drawing.Font("Courier New", 8F);
            edtFilename.Location = new System.Drawing.Point(99, 20);
            edtFilename.Name = "edtFilename";
            edtFilename.Size = new System.Drawing.Size(319, 20);
            edtFilename.TabIndex = 5;
            // 
            // chkComment
            // 
            chkComment.Location = new System.Drawing.Point(17, 67);
            chkComment.Name = "chkComment";
            chkComment.Size = new System.Drawing.Size(88, 17);
            chkComment.TabIndex = 4;
            chkComment.Text = "Comment";
            chkComment.UseVisualStyleBackColor = true;
            // 
            // chkGroupname
            // 
            chkGroupname.Location = new System.Drawing.Point(17, 45);
            chkGroupname.Name = "chkGroupname";
            chkGroupname.Size = new System.Drawing.Size(88, 17);
            chkGroupname.TabIndex = 3;
            chkGroupname.Text = "Groupname";
            chkGroupname.UseVisualStyleBackColor = true;
            // 
            // chkFilename
            // 
            chkFilename.Location = new System.Drawing.Point(17, 23);
            chkFilename.Name = "chkFilename";
            chkFilename.Size = new System.Drawing.Size(88, 17);
            chkFilename.TabIndex = 2;
            chkFilename.Text = "Filename";
            chkFilename.UseVisualStyleBackColor = true;
            // 
            // grpConnection
            // 
            grpConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpConnection.Controls.Add(edtState);
            grpConnection.Controls.Add(lblState);
            grpConnection.Controls.Add(btnInitConnection);
            grpConnection.Controls.Add(sedtPort);
            grpConnection.Controls.Add(lblPort);
            grpConnection.Controls.Add(edtIPAdrFld4);
            grpConnection.Controls.Add(edtIPAdrFld3);
            grpConnection.Controls.Add(lblIPAdrSep3);
            grpConnection.Controls.Add(edtIPAdrFld2);
            grpConnection.Controls.Add(lblIPAdrSep2);
            grpConnection.Controls.Add(edtIPAdrFld1);
            grpConnection.Controls.Add(lblIPAdrSep1);
            grpConnection.Controls.Add(lblIPAdress);
            grpConnection.Controls.Add(rbtnOtherHost);
            grpConnection.Controls.Add(rbtnLocal);
            grpConnection.Location = new System.Drawing.Point(24, 500);
            grpConnection.Name = "grpConnection";
            grpConnection.Size = new System.Drawing.Size(423, 69);
            grpConnection.TabIndex = 3;
            grpConnection.TabStop = false;
            grpConnection.Text = "   Host / Connection   ";
            // 
            // edtState
            // 
            edtState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            edtState.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            edtState.Location = new System.Drawing.Point(229, 41);
            edtState.Name = "edtState";
            edtState.ReadOnly = true;
            edtState.Size = new System.Drawing.Size(187, 20);
            edtState.TabIndex = 23;
            edtState.Text = "???";
            edtState.TextAlign = HorizontalAlignment.Center;
            edtState.TextChanged += new System.EventHandler(edtState_TextChanged);
            // 
            // lblState
            // 
            lblState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblState.AutoSize = true;
            lblState.Location = new System.Drawing.Point(135, 44);
            lblState.Name = "lblState";
            lblState.Size = new System.Drawing.Size(92, 14);
            lblState.TabIndex = 22;
            lblState.Text = "Connection State:";
            lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnInitConnection
            // 
            btnInitConnection.Location = new System.Drawing.Point(17, 39);
            btnInitConnection.Name = "btnInitConnection";
            btnInitConnection.Size = new System.Drawing.Size(93, 24);
            btnInitConnection.TabIndex = 21;
            btnInitConnection.Text = "Init &Connection";
            btnInitConnection.UseVisualStyleBackColor = true;
            btnInitConnection.Click += new System.EventHandler(btnInitConnection_Click);
            // 
            // sedtPort
            // 
            sedtPort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            sedtPort.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            sedtPort.Location = new System.Drawing.Point(358, 12);
            sedtPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            sedtPort.Name = "sedtPort";
            sedtPort.Size = new System.Drawing.Size(58, 20);
            sedtPort.TabIndex = 19;
            sedtPort.TextAlign = HorizontalAlignment.Right;
            sedtPort.Value = new decimal(new int[] { 6000, 0, 0, 0 });
            // 
            // lblPort
            // 
            lblPort.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblPort.Location = new System.Drawing.Point(326, 16);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(35, 14);
            lblPort.TabIndex = 20;
            lblPort.Text = "; Port:";
            lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // edtIPAdrFld4
            // 
            edtIPAdrFld4.Enabled = false;
            edtIPAdrFld4.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            edtIPAdrFld4.Location = new System.Drawing.Point(200, 13);
            edtIPAdrFld4.MaxLength = 3;
            edtIPAdrFld4.Name = "edtIPAdrFld4";
            edtIPAdrFld4.Size = new System.Drawing.Size(27, 20);
            edtIPAdrFld4.TabIndex = 18;
            edtIPAdrFld4.Text = "3";
            edtIPAdrFld4.TextAlign = HorizontalAlignment.Center;
            edtIPAdrFld4.KeyDown += new KeyEventHandler(edtIPAdrFld_KeyDown);
            edtIPAdrFld4.KeyPress += new KeyPressEventHandler(edtIPAdrFld_KeyPress);
            edtIPAdrFld4.KeyUp += new KeyEventHandler(edtIPAdrFld_KeyUp);
            edtIPAdrFld4.Leave += new System.EventHandler(edtIPAdrFld_Leave);
            // 
            // edtIPAdrFld3
            // 
            edtIPAdrFld3.Enabled = false;
            edtIPAdrFld3.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            edtIPAdrFld3.Location = new System.Drawing.Point(165, 13);
            edtIPAdrFld3.MaxLength = 3;
            edtIPAdrFld3.Name = "edtIPAdrFld3";
            edtIPAdrFld3.Size = new System.Drawing.Size(27, 20);
            edtIPAdrFld3.TabIndex = 16;
            edtIPAdrFld3.Text = "43";
            edtIPAdrFld3.TextAlign = HorizontalAlignment.Center;
            edtIPAdrFld3.KeyDown += new KeyEventHandler(edtIPAdrFld_KeyDown);
            edtIPAdrFld3.KeyPress += new KeyPressEventHandler(edtIPAdrFld_KeyPress);
            edtIPAdrFld3.KeyUp += new KeyEventHandler(edtIPAdrFld_KeyUp);
            edtIPAdrFld3.Leave += new System.EventHandler(edtIPAdrFld_Leave);
            // 
            // lblIPAdrSep3
            // 
            lblIPAdrSep3.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIPAdrSep3.Location = new System.Drawing.Point(192, 17);
            lblIPAdrSep3.Name = "lblIPAdrSep3";
            lblIPAdrSep3.Size = new System.Drawing.Size(8, 13);
            lblIPAdrSep3.TabIndex = 17;
            lblIPAdrSep3.Text = ".";
            lblIPAdrSep3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtIPAdrFld2
            // 
            edtIPAdrFld2.Enabled = false;
            edtIPAdrFld2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            edtIPAdrFld2.Location = new System.Drawing.Point(129, 13);
            edtIPAdrFld2.MaxLength = 3;
            edtIPAdrFld2.Name = "edtIPAdrFld2";
            edtIPAdrFld2.Size = new System.Drawing.Size(27, 20);
            edtIPAdrFld2.TabIndex = 14;
            edtIPAdrFld2.Text = "168";
            edtIPAdrFld2.TextAlign = HorizontalAlignment.Center;
            edtIPAdrFld2.KeyDown += new KeyEventHandler(edtIPAdrFld_KeyDown);
            edtIPAdrFld2.KeyPress += new KeyPressEventHandler(edtIPAdrFld_KeyPress);
            edtIPAdrFld2.KeyUp += new KeyEventHandler(edtIPAdrFld_KeyUp);
            edtIPAdrFld2.Leave += new System.EventHandler(edtIPAdrFld_Leave);
            // 
            // lblIPAdrSep2
            // 
            lblIPAdrSep2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIPAdrSep2.Location = new System.Drawing.Point(156, 17);
            lblIPAdrSep2.Name = "lblIPAdrSep2";
            lblIPAdrSep2.Size = new System.Drawing.Size(8, 13);
            lblIPAdrSep2.TabIndex = 15;
            lblIPAdrSep2.Text = ".";
            lblIPAdrSep2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // edtIPAdrFld1
            // 
            edtIPAdrFld1.Enabled = false;
            edtIPAdrFld1.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            edtIPAdrFld1.Location = new System.Drawing.Point(94, 13);
            edtIPAdrFld1.MaxLength = 3;
            edtIPAdrFld1.Name = "edtIPAdrFld1";
            edtIPAdrFld1.Size = new System.Drawing.Size(27, 20);
            edtIPAdrFld1.TabIndex = 12;
            edtIPAdrFld1.Text = "192";
            edtIPAdrFld1.TextAlign = HorizontalAlignment.Center;
            edtIPAdrFld1.KeyDown += new KeyEventHandler(edtIPAdrFld_KeyDown);
            edtIPAdrFld1.KeyPress += new KeyPressEventHandler(edtIPAdrFld_KeyPress);
            edtIPAdrFld1.KeyUp += new KeyEventHandler(edtIPAdrFld_KeyUp);
            edtIPAdrFld1.Leave += new System.EventHandler(edtIPAdrFld_Leave);
            // 
            // lblIPAdrSep1
            // 
            lblIPAdrSep1.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, 0);
            lblIPAdrSep1.Location = new System.Drawing.Point(121, 17);
            lblIPAdrSep1.Name = "lblIPAdrSep1";
            lblIPAdrSep1.Size = new System.Drawing.Size(8, 13);
            lblIPAdrSep1.TabIndex = 13;
            lblIPAdrSep1.Text = ".";
            lblIPAdrSep1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIPAdress
            // 
            lblIPAdress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblIPAdress.Location = new System.Drawing.Point(238, 16);
            lblIPAdress.Margin = new Padding(0);
            lblIPAdress.Name = "lblIPAdress";
            lblIPAdress.Size = new System.Drawing.Size(93, 14);
            lblIPAdress.TabIndex = 11;
            lblIPAdress.Text = "127.0.0.1";
            lblIPAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rbtnOtherHost
            // 
            rbtnOtherHost.AutoSize = true;
            rbtnOtherHost.Location = new System.Drawing.Point(73, 17);
            rbtnOtherHost.Name = "rbtnOtherHost";
            rbtnOtherHost.Size = new System.Drawing.Size(14, 13);
            rbtnOtherHost.TabIndex = 8;
            rbtnOtherHost.UseVisualStyleBackColor = true;
            // 
            // rbtnLocal
            // 
            rbtnLocal.AutoSize = true;
            rbtnLocal.Checked = true;
            rbtnLocal.Location = new System.Drawing.Point(17, 14);
            rbtnLocal.Name = "rbtnLocal";
            rbtnLocal.Size = new System.Drawing.Size(47, 18);
            rbtnLocal.TabIndex = 7;
            rbtnLocal.TabStop = true;
            rbtnLocal.Text = "local";
            rbtnLocal.UseVisualStyleBackColor = true;
            rbtnLocal.CheckedChanged += new System.EventHandler(rbtnLocal_CheckedChanged);
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(90, 6);
            lblVersion.MinimumSize = new System.Drawing.Size(35, 14);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(35, 14);
            lblVersion.TabIndex = 4;
            // 
            // lblDLLVersionTitle
            // 
            lblDLLVersionTitle.AutoSize = true;
            lblDLLVersionTitle.Location = new System.Drawing.Point(23, 2);
            lblDLLVersionTitle.Name = "lblDLLVersionTitle";
            lblDLLVersionTitle.Size = new System.Drawing.Size(70, 14);
            lblDLLVersionTitle.TabIndex = 22;
            lblDLLVersionTitle.Text = "DLL-Version:";
            lblDLLVersionTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDLLVersion
            // 
            lblDLLVersion.Location = new System.Drawing.Point(94, 2);
            lblDLLVersion.Name = "lblDLLVersion";
            lblDLLVersion.Size = new System.Drawing.Size(110, 14);
            lblDLLVersion.TabIndex = 23;
            lblDLLVersion.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnToggleLogWin
            // 
            btnToggleLogWin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnToggleLogWin.Location = new System.Drawing.Point(333, 4);
            btnToggleLogWin.Name = "btnToggleLogWin";
            btnToggleLogWin.Size = new System.Drawing.Size(114, 24);
            btnToggleLogWin.TabIndex = 24;
            btnToggleLogWin.Tag = "0";
            btnToggleLogWin.Text = "Show &Log-Window";
            btnToggleLogWin.UseVisualStyleBackColor = true;
            btnToggleLogWin.Click += new System.EventHandler(btnToggleLogWin_Click);
            // 
            // lblSPTVersion
            // 
            lblSPTVersion.Location = new System.Drawing.Point(94, 17);
            lblSPTVersion.Name = "lblSPTVersion";
            lblSPTVersion.Size = new System.Drawing.Size(110, 14);
            lblSPTVersion.TabIndex = 26;
            // 
            // lblSPTVersionTitle
            // 
            lblSPTVersionTitle.AutoSize = true;
            lblSPTVersionTitle.Location = new System.Drawing.Point(23, 17);
            lblSPTVersionTitle.Name = "lblSPTVersionTitle";
            lblSPTVersionTitle.Size = new System.Drawing.Size(69, 14);
            lblSPTVersionTitle.TabIndex = 25;
            lblSPTVersionTitle.Text = "SPT-Version:";
            // 
            // memoResults
            // 
            memoResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            memoResults.Font = new System.Drawing.Font("Courier New", 8F);
            memoResults.Location = new System.Drawing.Point(24, 687);
            memoResults.Multiline = true;
            memoResults.Name = "memoResults";
            memoResults.ReadOnly = true;
            memoResults.ScrollBars = ScrollBars.Vertical;
            memoResults.Size = new System.Drawing.Size(423, 160);
            memoResults.TabIndex = 27;
            // 
            // tmrStatusPoll
            // 
            tmrStatusPoll.Interval = 300;
            tmrStatusPoll.Tick += new System.EventHandler(tmrStatusPoll_Tick);
            // 
            // btnClear
            // 
            btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClear.Font = new System.Drawing.Font("Arial", 8F);
            btnClear.Location = new System.Drawing.Point(406, 666);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(41, 20);
            btnClear.TabIndex = 30;
            btnClear.Text = "Clear";
            btnClear.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            // 
            // grpMeasurement
            // 
            grpMeasurement.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpMeasurement.Controls.Add(cbxStopReason);
            grpMeasurement.Controls.Add(lblNACKRec);
            grpMeasurement.Controls.Add(sedtNACKRecords);
            grpMeasurement.Controls.Add(chkFeedbackConditionedStop);
            grpMeasurement.Controls.Add(chkRestart);
            grpMeasurement.Controls.Add(btnStopMeas);
            grpMeasurement.Controls.Add(sedtAutoStopTime);
            grpMeasurement.Controls.Add(lblSeconds);
            grpMeasurement.Controls.Add(chkAutoStop);
            grpMeasurement.Controls.Add(btnStartMeas);
            grpMeasurement.Location = new System.Drawing.Point(24, 580);
            grpMeasurement.Name = "grpMeasurement";
            grpMeasurement.Size = new System.Drawing.Size(423, 85);
            grpMeasurement.TabIndex = 31;
            grpMeasurement.TabStop = false;
            grpMeasurement.Text = "   Measurement   ";
            // 
            // cbxStopReason
            // 
            cbxStopReason.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxStopReason.Font = new System.Drawing.Font("Courier New", 8F);
            cbxStopReason.FormattingEnabled = true;
            cbxStopReason.Items.AddRange(new object[] { "finished", "user brk.", "error" });
            cbxStopReason.Location = new System.Drawing.Point(269, 59);
            cbxStopReason.MaxDropDownItems = 3;
            cbxStopReason.Name = "cbxStopReason";
            cbxStopReason.Size = new System.Drawing.Size(83, 22);
            cbxStopReason.TabIndex = 38;
            cbxStopReason.SelectedIndexChanged += new System.EventHandler(cbxStopReason_SelectedIndexChanged);
            // 
            // lblNACKRec
            // 
            lblNACKRec.Location = new System.Drawing.Point(241, 62);
            lblNACKRec.Name = "lblNACKRec";
            lblNACKRec.Size = new System.Drawing.Size(28, 15);
            lblNACKRec.TabIndex = 37;
            lblNACKRec.Text = "with";
            lblNACKRec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sedtNACKRecords
            // 
            sedtNACKRecords.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            sedtNACKRecords.Location = new System.Drawing.Point(199, 59);
            sedtNACKRecords.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            sedtNACKRecords.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            sedtNACKRecords.Name = "sedtNACKRecords";
            sedtNACKRecords.Size = new System.Drawing.Size(44, 20);
            sedtNACKRecords.TabIndex = 36;
            sedtNACKRecords.TextAlign = HorizontalAlignment.Right;
            sedtNACKRecords.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // chkFeedbackConditionedStop
            // 
            chkFeedbackConditionedStop.Font = new System.Drawing.Font("Arial", 8F);
            chkFeedbackConditionedStop.Location = new System.Drawing.Point(67, 61);
            chkFeedbackConditionedStop.Margin = new Padding(0);
            chkFeedbackConditionedStop.Name = "chkFeedbackConditionedStop";
            chkFeedbackConditionedStop.Size = new System.Drawing.Size(132, 16);
            chkFeedbackConditionedStop.TabIndex = 35;
            chkFeedbackConditionedStop.Text = "Stop on Feedback No.";
            chkFeedbackConditionedStop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkFeedbackConditionedStop.UseVisualStyleBackColor = true;
            chkFeedbackConditionedStop.CheckedChanged += new System.EventHandler(chkFeedbackConditionedStop_CheckedChanged);
            // 
            // chkRestart
            // 
            chkRestart.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkRestart.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkRestart.Enabled = false;
            chkRestart.Font = new System.Drawing.Font("Arial", 8F);
            chkRestart.Location = new System.Drawing.Point(352, 30);
            chkRestart.Margin = new Padding(0);
            chkRestart.Name = "chkRestart";
            chkRestart.Size = new System.Drawing.Size(64, 46);
            chkRestart.TabIndex = 34;
            chkRestart.Text = "Restart after Stop";
            chkRestart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkRestart.UseVisualStyleBackColor = true;
            // 
            // btnStopMeas
            // 
            btnStopMeas.Enabled = false;
            btnStopMeas.Location = new System.Drawing.Point(67, 17);
            btnStopMeas.Name = "btnStopMeas";
            btnStopMeas.Size = new System.Drawing.Size(285, 23);
            btnStopMeas.TabIndex = 30;
            btnStopMeas.Text = "    &Stop manually";
            btnStopMeas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnStopMeas.UseVisualStyleBackColor = true;
            btnStopMeas.Click += new System.EventHandler(btnStopMeas_Click);
            // 
            // sedtAutoStopTime
            // 
            sedtAutoStopTime.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            sedtAutoStopTime.Location = new System.Drawing.Point(146, 41);
            sedtAutoStopTime.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            sedtAutoStopTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            sedtAutoStopTime.Name = "sedtAutoStopTime";
            sedtAutoStopTime.Size = new System.Drawing.Size(44, 20);
            sedtAutoStopTime.TabIndex = 32;
            sedtAutoStopTime.TextAlign = HorizontalAlignment.Right;
            sedtAutoStopTime.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // lblSeconds
            // 
            lblSeconds.Location = new System.Drawing.Point(190, 45);
            lblSeconds.Name = "lblSeconds";
            lblSeconds.Size = new System.Drawing.Size(25, 14);
            lblSeconds.TabIndex = 33;
            lblSeconds.Text = "sec";
            lblSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkAutoStop
            // 
            chkAutoStop.Font = new System.Drawing.Font("Arial", 8F);
            chkAutoStop.Location = new System.Drawing.Point(67, 44);
            chkAutoStop.Margin = new Padding(0);
            chkAutoStop.Name = "chkAutoStop";
            chkAutoStop.Size = new System.Drawing.Size(74, 17);
            chkAutoStop.TabIndex = 31;
            chkAutoStop.Text = "Stop after";
            chkAutoStop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkAutoStop.UseVisualStyleBackColor = true;
            chkAutoStop.CheckedChanged += new System.EventHandler(chkAutoStop_CheckedChanged);
            // 
            // btnStartMeas
            // 
            btnStartMeas.Enabled = false;
            btnStartMeas.Location = new System.Drawing.Point(17, 17);
            btnStartMeas.Name = "btnStartMeas";
            btnStartMeas.Size = new System.Drawing.Size(47, 63);
            btnStartMeas.TabIndex = 29;
            btnStartMeas.Text = "&Run";
            btnStartMeas.UseVisualStyleBackColor = true;
            btnStartMeas.Click += new System.EventHandler(btnStartMeas_Click);
            // 
            // lblProtocoll
            // 
            lblProtocoll.AutoSize = true;
            lblProtocoll.Location = new System.Drawing.Point(23, 670);
            lblProtocoll.Name = "lblProtocoll";
            lblProtocoll.Size = new System.Drawing.Size(58, 14);
            lblProtocoll.TabIndex = 32;
            lblProtocoll.Text = "Audit Trail:";
            // 
            // tmrAutoStop
            // 
            tmrAutoStop.Interval = 1000;
            tmrAutoStop.Tick += new System.EventHandler(tmrAutoStop_Tick);
            // 
            // tmrSynchronize
            // 
            tmrSynchronize.Interval = 150;
            tmrSynchronize.Tick += new System.EventHandler(tmrSynchronize_Tick);
            // 
            // Client_LSM_SymPhoTime_Dlg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(468, 859);
            Controls.Add(lblProtocoll);
            Controls.Add(grpMeasurement);
            Controls.Add(btnClear);
            Controls.Add(memoResults);
            Controls.Add(lblSPTVersion);
            Controls.Add(lblSPTVersionTitle);
            Controls.Add(btnToggleLogWin);
            Controls.Add(lblDLLVersion);
            Controls.Add(lblDLLVersionTitle);
            Controls.Add(lblVersion);
            Controls.Add(grpConnection);
            Controls.Add(grpImgOptional);
            Controls.Add(grpMandatory);
            Controls.Add(grpOptional);
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimumSize = new System.Drawing.Size(470, 660);
            Name = "Client_LSM_SymPhoTime_Dlg";
            Text = "   Stress - Application  (simul. LSM - Client  →  SymPhoTime)";
            FormClosed += new FormClosedEventHandler(Client_LSM_SymPhoTime_Dlg_FormClosed);
            Load += new System.EventHandler(Client_LSM_SymPhoTime_Dlg_Load);
            grpMandatory.ResumeLayout(false);
            grpMandatory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtPixX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtResol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtPixY)).EndInit();
            pnlScanDirection.ResumeLayout(false);
            pnlScanDirection.PerformLayout();
            grpImgOptional.ResumeLayout(false);
            grpImgOptional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtTimePerImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtTimePerPixel)).EndInit();
            grpOptional.ResumeLayout(false);
            grpOptional.PerformLayout();
            grpLaserInfos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sedtRepetitionRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtLaserIntensity1)).EndInit();
            grpConnection.ResumeLayout(false);
            grpConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sedtPort)).EndInit();
            grpMeasurement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sedtNACKRecords)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sedtAutoStopTime)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }















        /// <summary>
        /// Stays false until the last step of Load. A guarded handler that fires before then
        /// returns at once, and this includes the TextChanged raised when Load writes the first
        /// server state.
        /// </summary>
        private bool bLoaded = false;

        /// <summary>
        /// Runs the local/other handler from outside the form, for example after iLastNonLocalIP
        /// has been set. The handler reads neither argument.
        /// </summary>
        public void rbtnLocal_InvokeCheckedChanged() { rbtnLocal_CheckedChanged(rbtnOtherHost, null); }

        /// <summary>
        /// Square ties Y to X. Checking it disables Y and copies X at once, and unchecking it
        /// enables Y with its last value. chkSquare is disabled in point mode, so a user can only
        /// toggle it for image scans.
        /// </summary>
        private void chkSquare_CheckedChanged(object sender, EventArgs e)
        {
            //! guard - fields not yet fully loaded :
            if (!bLoaded)  return;

            if (chkSquare.Checked)
            {
                sedtPixY.Enabled = false;
                // Both spinners range from 16 to 512, so the copied value is always valid for Y.
                sedtPixY.Value = sedtPixX.Value;
            }
            else
            {
                sedtPixY.Enabled = true;
            }//if

        }//chkSquare_CheckedChanged


        /// <summary>
        /// Keeps Y equal to X while Square is checked. For example, X 64 → 128 also gives Y 128.
        /// </summary>
        private void sedtPixX_ValueChanged(object sender, EventArgs e)
        {
            //! guard - fields not yet fully loaded :
            if (!bLoaded)  return;

            if (chkSquare.Checked)
            {
                sedtPixY.Value = sedtPixX.Value;
            }
        }//sedtPixX_ValueChanged


        /// <summary>
        /// Both radio buttons share grpMandatory, so this handler runs on every switch between
        /// image scan and point measurement. It enables the image-only controls only for image
        /// scans.
        /// </summary>
        private void rbtnImageScan_CheckedChanged(object sender, EventArgs e)
        {
            bool bChecked = rbtnImageScan.Checked;

            //! guard - fields not yet fully loaded :
            if (!bLoaded)  return;

            cbxResolUnit.Enabled = bChecked;
            sedtResol.Enabled = bChecked;

            chkSquare.Enabled = bChecked;
            // Y follows the same rule as in chkSquare_CheckedChanged: it is editable only in image
            // mode with Square off.
            sedtPixY.Enabled = bChecked && !chkSquare.Checked;
            sedtPixX.Enabled = bChecked;

            rbtnBiDirectional.Enabled = bChecked;
            rbtnMonoDirectional.Enabled = bChecked;

            chkTimePerPixel.Enabled = bChecked;
            cbxTimePerPixelUnit.Enabled = bChecked;
            sedtTimePerPixel.Enabled = bChecked;

            chkTimePerImage.Enabled = bChecked;
            cbxTimePerImageUnit.Enabled = bChecked;
            sedtTimePerImage.Enabled = bChecked;

        }//rbtnImageScan_CheckedChanged


        public int iLastNonLocalIP;

        /// <summary>
        /// Runs on both transitions of the local/other pair. Switching to local packs the four
        /// octet fields into iLastNonLocalIP. Switching away unpacks that value back into the
        /// fields and the label. A field that holds no number from 0 to 255 (text pasted through the
        /// context menu) is stored as 0.
        /// </summary>
        private void rbtnLocal_CheckedChanged(object sender, EventArgs e)
        {
            // rbtnLocal starts checked, so the first change goes to "other host". That change
            // writes iLastNonLocalIP over the designer's octets, and the value is 0 unless it was
            // set from outside.
            bool bLocal = rbtnLocal.Checked;


            // store or show last IP resp. :

            if (bLocal)
            {
                // store :
                Byte byFld1, byFld2, byFld3, byFld4;
                Byte.TryParse(edtIPAdrFld1.Text, out byFld1);
                Byte.TryParse(edtIPAdrFld2.Text, out byFld2);
                Byte.TryParse(edtIPAdrFld3.Text, out byFld3);
                Byte.TryParse(edtIPAdrFld4.Text, out byFld4);
                // Each byte is promoted to int before the shift, so 192 << 24 lands in the sign
                // bit instead of being lost.
                iLastNonLocalIP = (   (byFld1 << 24)
                                    + (byFld2 << 16)
                                    + (byFld3 << 8)
                                    + byFld4
                                  );

                // The label is the host string that btnInitConnection_Click sends, so local always
                // means loopback.
                lblIPAdress.Text = "127.0.0.1";

            }
            else
            {
                // show :
                int iIP = iLastNonLocalIP;
                // The mask is a uint, so int & uint is evaluated as long. A negative iIP is
                // sign-extended, but the mask keeps only its byte, so 0xC0A82B03 still gives 192.
                edtIPAdrFld1.Text = ((iIP & 0xff000000) >> 24).ToString();
                edtIPAdrFld2.Text = ((iIP & 0x00ff0000) >> 16).ToString();
                edtIPAdrFld3.Text = ((iIP & 0x0000ff00) >> 8).ToString();
                edtIPAdrFld4.Text = ((iIP & 0x000000ff)).ToString();

                lblIPAdress.Text
                    = edtIPAdrFld1.Text + "."
                    + edtIPAdrFld2.Text + "."
                    + edtIPAdrFld3.Text + "."
                    + edtIPAdrFld4.Text;

            }//if


            // enable resp. :

            edtIPAdrFld1.Enabled = !bLocal;
            // The octet fields are editable only while "other host" is selected.
            edtIPAdrFld2.Enabled = !bLocal;
            edtIPAdrFld3.Enabled = !bLocal;
            edtIPAdrFld4.Enabled = !bLocal;

        }//rbtnLocal_CheckedChanged


        /// <summary>
        /// Set by KeyDown and read by KeyPress and KeyUp of the same key. A refused key is
        /// swallowed in KeyPress and skips the normalisation in KeyUp.
        /// </summary>
        bool bIPAdressKeyNotAllowed = false;
        private void edtIPAdrFld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (bIPAdressKeyNotAllowed)
                e.Handled = true;

        }//edtIPAdrFld_KeyPress


        /// <summary>
        /// Runs first for each key and resets the flag, so one refused key does not block the next.
        /// </summary>
        private void edtIPAdrFld_KeyDown(object sender, KeyEventArgs e)
        {
            bIPAdressKeyNotAllowed = false;

            // Any key with Shift alone held is refused, so the symbols on the digit row cannot be
            // typed.
            if (ModifierKeys == Keys.Shift)
            {
                bIPAdressKeyNotAllowed = true;
            }//if

            // allowed : 0-9, backspace, delete, tab, left-right-arrow :

            if (  ((e.KeyCode < Keys.D0) || (e.KeyCode > Keys.D9))
                &&  ((e.KeyCode < Keys.NumPad0) || (e.KeyCode > Keys.NumPad9))
                &&  (e.KeyCode != Keys.Back)
                &&  (e.KeyCode != Keys.Delete)
                &&  (e.KeyCode != Keys.Tab)
                &&  (e.KeyCode != Keys.Left)
                &&  (e.KeyCode != Keys.Right)
               )
            {
                // Anything outside digits, keypad digits, Back, Delete, Tab and the two arrows is
                // refused. Delete and the arrows send no KeyPress, but they still reach KeyUp with
                // the flag clear.
                bIPAdressKeyNotAllowed = true;
            }//if

        }//edtIPAdrFld_KeyDown


        /// <summary>
        /// Normalises the text after an allowed key. Leading zeros are trimmed ("007" becomes "7"),
        /// an empty field becomes "0", and values above 255 are clamped ("300" becomes "255").
        /// MaxLength 3 keeps the text at or below 999, so Int16 cannot overflow; text that is no
        /// number (pasted through the context menu) is left as it is.
        /// </summary>
        private void edtIPAdrFld_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox edtThis = null;
            String sThisOld = null;
            

            // caller :

            edtThis = (TextBox)sender;
            // The four octet fields share this handler, so the field is taken from sender.
            sThisOld = edtThis.Text;


            // trim leading zeros :

            if (!bIPAdressKeyNotAllowed)
            {
                // Example: "045" becomes "45". A field of zeros only ("00") trims to "" and is
                // then set to "0".
                edtThis.Text = sThisOld.TrimStart(new char [] {'0'});

                if (edtThis.Text == "")
                    edtThis.Text = "0";

                // The caret is moved only when the trim changed the text, and it is placed after
                // the first character.
                if (sThisOld != edtThis.Text)
                    edtThis.SelectionStart = 1;
                

                // upper bound :

                Int16 iVal;
                // TryParse leaves 0 for non-numeric text, and 0 passes the bound, so such text
                // stays as typed.
                Int16.TryParse(edtThis.Text, out iVal);
                if (255 < iVal)
                {
                    edtThis.Text = "255";
                    edtThis.SelectionStart = 1;
                }//if


                // With three digits, one character is selected (the last one while the caret is at
                // the end), so the next digit replaces it instead of being refused by MaxLength.
                if (3 == edtThis.Text.Length)
                    edtThis.Select(Math.Min(edtThis.SelectionStart, 2), 1);

            }//if

        }//edtIPAdrFld_KeyUp


        /// <summary>
        /// The label is rebuilt from the raw field texts when a field loses focus. This is the host
        /// string btnInitConnection_Click passes to SPT_RI_Initialize.
        /// </summary>
        private void edtIPAdrFld_Leave(object sender, EventArgs e)
        {
            //! copy to IP-Adress-IP :
            lblIPAdress.Text
                = edtIPAdrFld1.Text + "."
                + edtIPAdrFld2.Text + "."
                + edtIPAdrFld3.Text + "."
                + edtIPAdrFld4.Text;

        }//edtIPAdrFld_Leave


        /// <summary>
        /// Frees the library handle when Module1 holds one. GC.KeepAlive keeps the form reachable
        /// until that call has returned.
        /// </summary>
        private unsafe void Client_LSM_SymPhoTime_Dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Module1.hDLL != null)
                Module1.FreeLibrary(Module1.hDLL);

            GC.KeepAlive(this);

        }//Client_LSM_SymPhoTime_Dlg_FormClosed







        /// <summary>
        /// Who ended the run: 0 user, 1 feedback, 2 auto-stop timer. It indexes a three-entry array
        /// in btnStopMeas_Click, so it must stay between 0 and 2. It is reset to 0 on each start,
        /// and the value 1 is written outside this class.
        /// </summary>
        public int iStopFired = 0;
        /// <summary>
        /// Sets the buttons and timers from the state text. Every text change is written to the
        /// memo.
        /// </summary>
        private void edtState_TextChanged(object sender, EventArgs e)
        {
            //! guard - fields not yet fully loaded :
            if (!bLoaded)  return;


            memoResults.AppendText(System.Environment.NewLine + "Status changed to " + edtState.Text);

            // The GUI placeholder "???" counts as unknown too, as does any text equal to the
            // library's unknown-status text.
            bool bStateUnknown = (   (edtState.Text == strSPT_RI_STATUS_UNKNOWN) || (edtState.Text == "???" /*in GUI*/) );
            bool bRIIsIdle = (edtState.Text == strSPT_RI_STATUS_IDLE);

            // Without a known state no measurement can start or stop, and only Init Connection
            // stays available.
            if (bStateUnknown)
            {
                tmrStatusPoll.Enabled = false;
                btnStartMeas.Enabled = false;
                btnStopMeas.Enabled = false;
                btnInitConnection.Enabled = true;
                tmrSynchronize.Enabled = false;
            }
            else if (bRIIsIdle)
            {
                // idle - poll server-state slowly :
                tmrStatusPoll.Interval = 750; // ms
                // Idle allows a new start. tmrSynchronize is switched off here because no run is
                // active.
                btnStartMeas.Enabled = true;
                btnStopMeas.Enabled = false;
                btnInitConnection.Enabled = true;
                tmrSynchronize.Enabled = false;

                // stop notification :
                if (iStopFired == 1)
                {
                    // iStopFired 1 means the feedback ended the run, so going idle completes that
                    // stop. The auto-stop timer is cleared before the stop logic runs, and that
                    // logic may restart.
                    tmrAutoStop.Enabled = false;

                    btnStopMeas_Click(sender, e);
                }//if
            }
            else
            {
                // running - poll server-state faster to see when it gets idle :
                tmrStatusPoll.Interval = 330; // ms
                // Every other text, running or terminating, counts as active. Stop is enabled, and
                // the faster poll catches the return to idle.
                btnStartMeas.Enabled = false;
                btnStopMeas.Enabled = true;
                btnInitConnection.Enabled = false;
            }//if

            // Polling runs for idle and active states. The unknown branch has already switched it
            // off.
            tmrStatusPoll.Enabled = !bStateUnknown;

        }//edtState_TextChanged







        /// <summary>
        /// Empties the memo only. Nothing is sent to the library.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            memoResults.Clear();

        }//btnClear_Click







        /// <summary>
        /// Restart is offered only when an automatic stop is armed, because btnStopMeas_Click
        /// restarts only when iStopFired is not 0. Unchecking both options also unchecks Restart.
        /// </summary>
        private void chkAutoStop_CheckedChanged(object sender, EventArgs e)
        {
            //! enable :
            chkRestart.Enabled = (    chkAutoStop.Checked
                                   || chkFeedbackConditionedStop.Checked
                                 );

            //! reset if disable :
            if (!chkRestart.Enabled)
                chkRestart.Checked = false;

        }//chkAutoStop_CheckedChanged





        /// <summary>
        /// Same rule as chkAutoStop_CheckedChanged: Restart stays enabled while either automatic
        /// stop is checked.
        /// </summary>
        private void chkFeedbackConditionedStop_CheckedChanged(object sender, EventArgs e)
        {
            //! enable :
            chkRestart.Enabled = (    chkAutoStop.Checked
                                   || chkFeedbackConditionedStop.Checked
                                 );

            //! reset if disable :
            if (!chkRestart.Enabled)
                chkRestart.Checked = false;

        }//chkFeedbackConditionedStop_CheckedChanged







        // Synchronisation of slave-resources with tmrSynchronize during measurment :

        // Server-Version
        public bool bSyncServerVersion = false; 
        /// <summary>
        /// Written together with bSyncServerVersion. The next tmrSynchronize tick copies it to
        /// lblSPTVersion and clears the flag.
        /// </summary>
        public String strServerVersion;

        // Measurement-ResultMemo
        public bool bSyncResultMemo = false;
        /// <summary>
        /// Text waiting to be appended to the memo. Writers set it together with bSyncResultMemo
        /// inside a lock on this form.
        /// </summary>
        public String strResultMemo;

        // Stop-Information
        public int iOnStopSendStopReasonIdx;



        /// <summary>
        /// Moves the strings set by the callbacks into the controls on the UI thread.
        /// </summary>
        private void tmrSynchronize_Tick(object sender, EventArgs e)
        {
            // The timer's Enabled state is saved on entry and restored on exit. btnStopMeas_Click
            // calls this method directly with the timer already off, and the timer stays off.
            bool bEntryActive = tmrSynchronize.Enabled;
            tmrSynchronize.Enabled = false;

            //! Server-Version :

            if (bSyncServerVersion)
            {
                // The version is copied without the lock, unlike the memo text below.
                lblSPTVersion.Text = strServerVersion;

                bSyncServerVersion = false;
            }//if


            //! Measurement-ResultMemo :

            lock (this) // Module1's callbacks post on the library's thread
            {
                // The lock makes the flag check, the append and the clear one step, so no text
                // written in between is lost or appended twice.
                if (bSyncResultMemo)
                {
                    memoResults.AppendText(strResultMemo);
                    // Puts the caret at the end so the memo scrolls to the newest line.
                    memoResults.SelectionStart = memoResults.Text.Length + 1; // called all the time to keep view on last char 

                    bSyncResultMemo = false;
                }//if
            }//lock

            tmrSynchronize.Enabled = bEntryActive;

        }//tmrSynchronize_Tick







        /// <summary>
        /// Binds the library (not found : error and close; a function missing : go on only if the
        /// user wants), shows its version and the server's state, takes over the status texts,
        /// assigns the log file and selects an item in each drop-down list.
        /// </summary>
        private void Client_LSM_SymPhoTime_Dlg_Load(object sender, EventArgs e)
        {
            // One buffer of Module1.iTextLen characters is reused for every text the library
            // returns.
            StringBuilder sbText = new StringBuilder(Module1.iTextLen);
            int iResult;


            //! load and bind the library :

            iResult = Module1.Init();
            if (iResult == Module1.iINIT_DLL_NOT_FOUND)
            {
                MessageBox.Show("The library " + Module1.strDLLName + " was not found.",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing inside Load ends the dialog before bLoaded is set.
                Close();
                return;
            }//if

            // The question is asked only when functions are missing. "No" closes the form, and
            // "Yes" goes on with whatever could be bound.
            if (   (iResult == Module1.iINIT_FUNCTION_MISSING)
                && (DialogResult.Yes != MessageBox.Show("Missing in " + Module1.strDLLName + ":" + Module1.strMissingFunctions
                                                        + System.Environment.NewLine + "Go on anyway?",
                                                        Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
               )
            {
                Close();
                return;
            }//if


            //! library version :

            lblDLLVersion.Text = (0 == Module1.SPT_RI_GetLibraryVersion(sbText)) ? sbText.ToString() : "???";


            //! status texts :

            Module1.SPT_RI_GetStatusText(Module1.iSPT_RI_STATUS_UNKNOWN, sbText);
            // These strings come from the library, so edtState_TextChanged compares against the
            // library's own wording.
            strSPT_RI_STATUS_UNKNOWN = sbText.ToString();
            Module1.SPT_RI_GetStatusText(Module1.iSPT_RI_STATUS_IDLE, sbText);
            strSPT_RI_STATUS_IDLE = sbText.ToString();
            Module1.SPT_RI_GetStatusText(Module1.iSPT_RI_STATUS_MEAS_RUNNING, sbText);
            strSPT_RI_STATUS_MEAS_RUNNING = sbText.ToString();
            Module1.SPT_RI_GetStatusText(Module1.iSPT_RI_STATUS_MEAS_TERMINATING, sbText);
            strSPT_RI_STATUS_MEAS_TERMINATING = sbText.ToString();


            //! log file :

            if (!String.IsNullOrEmpty(strLogFileName))
            {
                // Assigned only when strLogFileName was set before Load. A failure is shown but
                // does not stop loading.
                iResult = Module1.SPT_RI_AssignLogFile(strLogFileName);
                if (iResult != 0)
                    MessageBox.Show("The log file " + strLogFileName + " can't be assigned :"
                                    + System.Environment.NewLine + Module1.strGetErrorText(iResult),
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }//if


            //! state :

            edtState.Text = Module1.strGetState();


            //! drop-down lists :

            cbxResolUnit.SelectedIndex = 1;         // µm
            // The indices follow the item order in InitializeComponent, e.g. 1 is "µs". dToSI
            // reads the first character of the selected item, so it needs these selections to be
            // made.
            cbxTimePerPixelUnit.SelectedIndex = 1;  // µs
            cbxTimePerImageUnit.SelectedIndex = 0;  // s
            // This SelectedIndexChanged handler has no bLoaded guard, so iOnStopSendStopReasonIdx
            // becomes 0 here.
            cbxStopReason.SelectedIndex = 0;        // finished - iOnStopSendStopReasonIdx follows
            cbxPulsePattern.SelectedIndex = 0;      // Standard

            // Set last. The state text written above was skipped by its guarded handler, so the
            // buttons keep their designer states until the state text changes again.
            bLoaded = true;

        }//Client_LSM_SymPhoTime_Dlg_Load







        /// <summary>
        /// Connects to the host in lblIPAdress on the chosen port. On success the state text is
        /// refreshed, and that change drives edtState_TextChanged.
        /// </summary>
        private void btnInitConnection_Click(object sender, EventArgs e)
        {
            StringBuilder sbServerVersion = new StringBuilder(Module1.iTextLen);
            int iResult;

            iResult = Module1.SPT_RI_Initialize(lblIPAdress.Text, (int)sedtPort.Value, sbServerVersion);
            if (iResult == 0)
            {
                edtState.Text = Module1.strGetState();
                // An empty version buffer is shown as "???".
                lblSPTVersion.Text = (sbServerVersion.Length > 0) ? sbServerVersion.ToString() : "???";
            }//if

            // The result is logged whether the call succeeds or fails.
            memoResults.AppendText(System.Environment.NewLine + "Init Connection to " + lblIPAdress.Text + ":" + sedtPort.Value
                                   + " : " + Module1.strGetErrorText(iResult));

        }//btnInitConnection_Click







        /// <summary>
        /// The timer is off while the library is asked. It is on again before a changed state is
        /// shown, so that edtState_TextChanged decides on polling.
        /// </summary>
        private void tmrStatusPoll_Tick(object sender, EventArgs e)
        {
            tmrStatusPoll.Enabled = false;

            String strState = Module1.strGetState();

            tmrStatusPoll.Enabled = true;
            // The text is written only when it differs, so an unchanged state causes no
            // TextChanged and no memo line.
            if (edtState.Text != strState)
                edtState.Text = strState;

        }//tmrStatusPoll_Tick







        /// <summary>
        /// Tag "0" : the library's log window is hidden - show it; Tag "1" : hide it.
        /// </summary>
        private void btnToggleLogWin_Click(object sender, EventArgs e)
        {
            // Tag is an object, and string.Equals(object) is true only for the string "0".
            bool bShow = "0".Equals(btnToggleLogWin.Tag);
            String strAction = bShow ? "Show" : "Hide";

            int iResult = bShow ? Module1.SPT_RI_ShowLogWindow() : Module1.SPT_RI_HideLogWindow();
            if (iResult == 0)
            {
                // Tag and caption change only when the library call succeeds, so after an error
                // the next click retries the same action.
                btnToggleLogWin.Tag = bShow ? "1" : "0";
                btnToggleLogWin.Text = (bShow ? "Hide" : "Show") + " &Log-Window";
            }//if

            memoResults.AppendText(System.Environment.NewLine + strAction + " Log-Window : " + Module1.strGetErrorText(iResult));

        }//btnToggleLogWin_Click







        /// <summary>
        /// Sends the checked optional values, then requests an image scan or a point measurement with
        /// Module1's feedback callbacks. Each value and result goes to the memo.
        /// </summary>
        private void btnStartMeas_Click(object sender, EventArgs e)
        {
            int iResult;
            // A checked Test Measurement sends 0, meaning no recording, and otherwise 1.
            int bRecord = chkTestMeas.Checked ? 0 : 1;

            //! user's value - until a timer or the feedback stops :
            iStopFired = 0;


            //! optional values :

            if (rbtnImageScan.Checked)
            {
                // Times go to the library in seconds, e.g. 5 with "µs" → 5e-6.
                if (chkTimePerPixel.Checked)
                    SendOptional("TimePerPixel", -1, dToSI(sedtTimePerPixel.Value, cbxTimePerPixelUnit));
                if (chkTimePerImage.Checked)
                    SendOptional("TimePerImage", -1, dToSI(sedtTimePerImage.Value, cbxTimePerImageUnit));
            }//if

            if (chkFilename.Checked)
                SendOptional("Filename", -1, edtFilename.Text);
            if (chkGroupname.Checked)
                SendOptional("Groupname", -1, edtGroupname.Text);
            if (chkComment.Checked)
                SendOptional("Comment", -1, edtComment.Text);

            if (chkLaserInfos.Checked)
            {
                // Array index 0 to 7 maps to lasers 1 to 8, and that 0-based index is what the
                // library receives.
                CheckBox[] achkLaserOn = { chkLaserOn1, chkLaserOn2, chkLaserOn3, chkLaserOn4,
                                           chkLaserOn5, chkLaserOn6, chkLaserOn7, chkLaserOn8 };
                NumericUpDown[] asedtLaserIntensity = { sedtLaserIntensity1, sedtLaserIntensity2, sedtLaserIntensity3, sedtLaserIntensity4,
                                                        sedtLaserIntensity5, sedtLaserIntensity6, sedtLaserIntensity7, sedtLaserIntensity8 };

                for (int i = 0; i < achkLaserOn.Length; i++)
                {
                    // On/off goes as an int and the intensity as a double, so SendOptional calls
                    // the matching setter.
                    SendOptional("LaserOn", i, achkLaserOn[i].Checked ? 1 : 0);
                    SendOptional("LaserIntensity", i, (double)asedtLaserIntensity[i].Value);
                }//for

                // The spinner holds MHz, e.g. 80 → 8e7 Hz.
                SendOptional("RepetitionRate", -1, (double)sedtRepetitionRate.Value * 1e6); // MHz -> Hz
                // The index follows the item order, 0 "Standard" and 1 "PIE".
                SendOptional("PulsePattern", -1, cbxPulsePattern.SelectedIndex);
            }//if


            //! request :

            if (rbtnImageScan.Checked)
            {
                // Resolution in metres, e.g. 32 with "µm" → 3.2e-5.
                double dResolution = dToSI(sedtResol.Value, cbxResolUnit);

                iResult = Module1.SPT_RI_RequestImageScan(bRecord, (int)sedtPixX.Value, (int)sedtPixY.Value, dResolution,
                                                          rbtnBiDirectional.Checked ? 1 : 0,
                                                          Module1.cbFeedbackValue, Module1.cbFeedbackAnswer);
                memoResults.AppendText(System.Environment.NewLine + "Image scan request (record " + bRecord + ", "
                                       + sedtPixX.Value + " x " + sedtPixY.Value + ", "
                                       + dResolution.ToString(CultureInfo.InvariantCulture) + " m, "
                                       + (rbtnBiDirectional.Checked ? "bidirectional" : "monodirectional") + ") : "
                                       + Module1.strGetErrorText(iResult));
            }
            else
            {
                iResult = Module1.SPT_RI_RequestPointMeas(bRecord, Module1.cbFeedbackValue, Module1.cbFeedbackAnswer);
                memoResults.AppendText(System.Environment.NewLine + "Point measurement request (record " + bRecord + ") : "
                                       + Module1.strGetErrorText(iResult));
            }//if


            // Only an accepted request arms the auto-stop and the result sync. On failure the
            // status is still polled.
            if (iResult == 0)
            {
                if (chkAutoStop.Checked)
                {
                    // The spinner holds seconds from 1 to 99, e.g. 7 → 7000 ms.
                    tmrAutoStop.Interval = (int)sedtAutoStopTime.Value * 1000; // ms
                    tmrAutoStop.Enabled = true;
                    ShowAndLog("Auto-Stop armed for " + sedtAutoStopTime.Value + " s");
                }//if

                tmrSynchronize.Enabled = true;
            }//if

            //! poll now, so that even a short run is seen :
            tmrStatusPoll_Tick(sender, e);

        }//btnStartMeas_Click







        /// <summary>
        /// Stops the run by the user (iStopFired 0), by the feedback (1 - the server has already
        /// ended it) or by the auto-stop timer (2). After an automatic stop, with "Restart after
        /// Stop" checked, the next run starts.
        /// </summary>
        private void btnStopMeas_Click(object sender, EventArgs e)
        {
            // Both timers go off first so neither fires while the stop is handled.
            tmrAutoStop.Enabled = false;
            tmrSynchronize.Enabled = false;

            ShowAndLog("Measurement stopped by " + new String[] { "user", "feedback", "timer" }[iStopFired]);

            // On feedback the server has already ended the run, so no stop request is sent.
            if (iStopFired != 1)
            {
                int iResult = Module1.SPT_RI_StopMeasurement();
                // After this, the sync and poll calls run. A restart then needs Start to be
                // enabled, which happens only if the poll has just seen idle and the state text
                // changed. A run that is still terminating is not restarted.
                memoResults.AppendText(System.Environment.NewLine + "Stop request : " + Module1.strGetErrorText(iResult));
            }//if

            //! one last time, so no line is lost :
            tmrSynchronize_Tick(sender, e);

            //! poll once :
            tmrStatusPoll_Tick(sender, e);

            //! stress loop :
            if (chkRestart.Checked && btnStartMeas.Enabled && (iStopFired != 0))
                btnStartMeas_Click(sender, e);

        }//btnStopMeas_Click







        /// <summary>
        /// One-shot: the timer switches itself off on its first tick.
        /// </summary>
        private void tmrAutoStop_Tick(object sender, EventArgs e)
        {
            tmrAutoStop.Enabled = false;

            ShowAndLog("Auto-Stop timer fired after " + tmrAutoStop.Interval + " ms");

            // Stop is enabled only while the last state seen was active. Otherwise the run ended
            // before the timer and only a note is logged.
            if (btnStopMeas.Enabled)
            {
                // Must be set before the call, because btnStopMeas_Click reads it for the log
                // text, the stop request and the restart.
                iStopFired = 2;
                btnStopMeas_Click(sender, e);
            }
            else
            {
                ShowAndLog("Auto-Stop : the measurement had already stopped");
            }//if

        }//tmrAutoStop_Tick







        //! to the memo and the library's log :
        private void ShowAndLog(String strLine)
        {
            memoResults.AppendText(System.Environment.NewLine + strLine);
            // The same line also goes to the library's log.
            Module1.SPT_RI_AddToLog(strLine);

        }//ShowAndLog


        //! one optional value (String, int or double; iIdx -1 : no array) to the library, name, value and result to the memo :
        private void SendOptional(String strName, int iIdx, object oValue)
        {
            // Chooses the setter by runtime type. Strings ignore iIdx, ints go to the int setter,
            // and anything else is unboxed as double. A boxed decimal or float would throw, so
            // callers cast to double first.
            int iResult;

            if (oValue is String)
                iResult = Module1.SPT_RI_SetOptionalString(strName, (String)oValue);
            else if (oValue is int)
                iResult = Module1.SPT_RI_SetOptionalInt(strName, iIdx, (int)oValue);
            else
                iResult = Module1.SPT_RI_SetOptionalFloat(strName, iIdx, (double)oValue);

            // The value is formatted with the invariant culture so decimals always show a point,
            // e.g. "  LaserIntensity[1] = 40 : ...".
            memoResults.AppendText(System.Environment.NewLine + "  " + strName + ((iIdx < 0) ? "" : "[" + iIdx + "]")
                                   + " = " + Convert.ToString(oValue, CultureInfo.InvariantCulture)
                                   + " : " + Module1.strGetErrorText(iResult));

        }//SendOptional


        //! value in the combo's unit to SI (metres, seconds) - prefix m : milli, µ : micro, n : nano :
        private static double dToSI(decimal dValue, ComboBox cbxUnit)
        {
            // The factor comes from the first character of the unit: 'm' covers "mm" and "ms", and
            // "s" matches no case and keeps 1. A combo with no selection throws here.
            double dFactor = 1.0; // "s"

            switch (((String)cbxUnit.SelectedItem)[0])
            {
                case 'm': dFactor = 1e-3; break;
                case 'µ': dFactor = 1e-6; break;
                case 'n': dFactor = 1e-9; break;
            }//switch

            return (double)dValue * dFactor;

        }//dToSI







        #region Form designer code

        // Form designer code
        ////////////////////////////////////////////////////////////////////////
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the components are released first and base.Dispose runs even if
            // that throws.
            if (disposing)
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// components holds the three timers created in InitializeComponent.
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
        }

        #endregion
        #endregion //region Form designer code

        #region Instance fields

        private Button btnStartMeas;
        private Button btnStopMeas;
        private Button btnInitConnection;
        private Button btnToggleLogWin;
        private Button btnClear;

        // Class data
        private IContainer components;
        private CheckBox chkComment;
        private CheckBox chkGroupname;
        private CheckBox chkFilename;
        private CheckBox chkTestMeas;
        private CheckBox chkLaserInfos;
        private CheckBox chkSquare;
        /// <summary>
        /// protected internal, so other types in the assembly can reach this control.
        /// </summary>
        protected internal CheckBox chkFeedbackConditionedStop;
        private CheckBox chkTimePerImage;
        private CheckBox chkTimePerPixel;
        private CheckBox chkRestart;
        private CheckBox chkAutoStop;
        private CheckBox chkLaserOn1;
        private CheckBox chkLaserOn2;
        private CheckBox chkLaserOn3;
        private CheckBox chkLaserOn4;
        private CheckBox chkLaserOn5;
        private CheckBox chkLaserOn6;
        private CheckBox chkLaserOn7;
        private CheckBox chkLaserOn8;

        private ComboBox cbxResolUnit;
        private ComboBox cbxTimePerPixelUnit;
        private ComboBox cbxTimePerImageUnit;
        /// <summary>
        /// Index 0 "finished", 1 "user brk.", 2 "error". The handler mirrors it into
        /// iOnStopSendStopReasonIdx.
        /// </summary>
        protected internal ComboBox cbxStopReason;
        private ComboBox cbxPulsePattern;

        private GroupBox grpOptional;
        private GroupBox grpMandatory;
        private GroupBox grpConnection;
        private GroupBox grpLaserInfos;
        private GroupBox grpMeasurement;
        private GroupBox grpImgOptional;

        private Label lblIPAdress;
        private Label lblVersion;
        private Label lblSeconds;
        private Label lblSpatialResol;
        private Label lblTimes;
        private Label lblIPAdrSep3;
        private Label lblIPAdrSep2;
        private Label lblIPAdrSep1;
        private Label lblState;
        private Label lblDLLVersion;
        private Label lblDLLVersionTitle;
        protected internal Label lblSPTVersion;
        private Label lblSPTVersionTitle;
        private Label lblPort;
        private Label lblNACKRec;
        private Label lblPixels;
        private Label lblProtocoll;
        private Label lblPulsePattern;
        private Label lblRepetitionRate;
        private Label lblMHz;
        private Label lblPerCent1;
        private Label lblPerCent2;
        private Label lblPerCent3;
        private Label lblPerCent4;
        private Label lblPerCent5;
        private Label lblPerCent6;
        private Label lblPerCent7;
        private Label lblPerCent8;

        private NumericUpDown sedtAutoStopTime;
        private NumericUpDown sedtPixX;
        private NumericUpDown sedtPixY;
        private NumericUpDown sedtResol;
        private NumericUpDown sedtTimePerPixel;
        private NumericUpDown sedtTimePerImage;
        private NumericUpDown sedtPort;
        protected internal NumericUpDown sedtNACKRecords;
        private NumericUpDown sedtLaserIntensity1;
        private NumericUpDown sedtLaserIntensity2;
        private NumericUpDown sedtLaserIntensity3;
        private NumericUpDown sedtLaserIntensity4;
        private NumericUpDown sedtLaserIntensity5;
        private NumericUpDown sedtLaserIntensity6;
        private NumericUpDown sedtLaserIntensity7;
        private NumericUpDown sedtLaserIntensity8;
        private NumericUpDown sedtRepetitionRate;

        private Panel pnlScanDirection;

        private RadioButton rbtnImageScan;
        private RadioButton rbtnPointMeas;
        protected internal RadioButton rbtnLocal;
        protected internal RadioButton rbtnOtherHost;
        private RadioButton rbtnBiDirectional;
        private RadioButton rbtnMonoDirectional;

        private TextBox edtComment;
        private TextBox edtGroupname;
        private TextBox edtFilename;
        private TextBox edtState;
        protected internal TextBox memoResults;

        protected internal TextBox edtIPAdrFld1;
        protected internal TextBox edtIPAdrFld2;
        protected internal TextBox edtIPAdrFld3;
        protected internal TextBox edtIPAdrFld4;

        private System.Windows.Forms.Timer tmrStatusPoll;
        private System.Windows.Forms.Timer tmrAutoStop;
        private System.Windows.Forms.Timer tmrSynchronize;

        /// <summary>
        /// Must be set before Load runs to take effect, because Load is the only place that assigns
        /// it to the library.
        /// </summary>
        public String strLogFileName;



        // Server states
        private String strSPT_RI_STATUS_UNKNOWN;
        /// <summary>
        /// Filled in Load from the library. edtState_TextChanged compares the state text with the
        /// unknown and idle texts.
        /// </summary>
        private String strSPT_RI_STATUS_IDLE;
        private String strSPT_RI_STATUS_MEAS_RUNNING;
        private String strSPT_RI_STATUS_MEAS_TERMINATING;

        #endregion













        /// <summary>
        /// Mirrors the selected index into the public field. It also runs when Load makes the first
        /// selection.
        /// </summary>
        private void cbxStopReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            //! memorize and inject :
            iOnStopSendStopReasonIdx = cbxStopReason.SelectedIndex;

        }//cbxStopReason_SelectedIndexChanged




    }//class
}//namespace
