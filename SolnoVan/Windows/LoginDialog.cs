/*
 * A login form that prepares the program's working environment when it first appears, then checks
 * a typed password before letting the caller continue. The constructor loads the background image
 * and icon. The Shown handler disables input and runs Initialize once, guarded by initialized.
 * Initialize creates any missing data folders, builds an OLE DB connection string, tests it, fills
 * a new AppSession, syncs the database version, moves an old activation code to the registry and
 * checks activation. After that succeeds, LayoutInitialize reads the session, and the login button
 * compares the password with a session value. The static helpers at the end take two int keys
 * whose XOR picks a switch case.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Data.OleDb;
using System.Globalization;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

using SolnoVan;
using SolnoVan.Sky;
using SolnoVan.Manager;
using SolnoVan.Windows;
using App.Utilities;


namespace SolnoVan.Windows
{
  /// <summary>
  /// 로그인 화면입니다.
  /// <para>
  /// 실제 처리는 AppSession 개체를 통해 환경설정 및 관련 정보를 가지고 있게 되며,
  /// 이후 프로그램 전체에서 공유되게 됩니다.
  /// </para>
  /// </summary>
  public class LoginDialog : Form
  {
    #region Properties------------------------------------------------------------------------------
    /// <summary>
    /// 프로그램이 제공해야 할 환경설정 및 각종 정보,
    /// 상태값들을 정의한 AppSession 개체를 가져옵니다.
    /// </summary>
    public AppSession Session
    {
      // Null until Initialize reaches its session step. If setup fails before then, it stays null,
      // so callers should read it only after the dialog returns OK.
      get { return session; }
    }

    private AppSession             session;       //프로그램이 제공해야할 정보 및 상태를 정의한 개체
    /// <summary>
    /// Created in the constructor and shown in picMain. It is handed to the session as MainImage,
    /// and Dispose below does not dispose it.
    /// </summary>
    private Image                  loginImage;    //로그인 화면 이미지
    private Icon                   loginIcon;     //로그인 화면 아이콘
    /// <summary>
    /// Set to true only as the last step of a successful Initialize. Every early return leaves it
    /// false, and LoginDialog_Shown uses it so setup never runs twice on one instance.
    /// </summary>
    private bool                   initialized;   //초기화 진행여부
    /// <summary>
    /// These fixed layout sizes are copied into the session in Initialize. Nothing in this class
    /// changes them.
    /// </summary>
    private int mainWidth = 1024; //화면 크기
    private int mainHeight = 730;
    private int childWidth = 897;
    private int childHeight = 687;
    #endregion------------------------------------------------------------------------------------


    #region (consturctor)LoginDialog(string,string)
    /// <summary>
    /// 로그인화면 클래스를 생성합니다.
    /// </summary>
    /// <param name="mainImage">그림파일 이름</param>
    /// <param name="mainIcon">아이콘파일 이름</param>
    public LoginDialog(string mainImage, string mainIcon)
    {
      // This must come before the label assignment below, because InitializeComponent is what
      // creates lbl_Announce. Reordering would throw NullReferenceException.
      this.InitializeComponent();

      // new Bitmap(path) throws if the file is missing or is not a readable image, so a bad
      // mainImage path fails construction before the form is ever shown.
      this.loginImage = new Bitmap(mainImage);          //배경 이미지 설정
      this.loginIcon = UiResources.ExtractIcon(mainIcon, 116, 53);     //로그인화면 아이콘화

      //발행자
      this.lbl_Announce.Text = String.Format(
        AboutDialog.LookupString(1208223521), 
        ForgetPasswordForm.GetAppInfoValue(291, 329)  //발행자
      );
    }
    #endregion-------------------------(consturctor)LoginDialog(string,string)------------



    #region Methods---------------------------------------------------------------------------------
    /// <summary>
    /// 프로그램 실행에 필요한 폴더, 연결문자, 세션 정보를 준비합니다.
    /// </summary>
    /// <returns>준비에 성공하면 true입니다.</returns>
    private bool Initialize()
    {
      // Runs all startup steps in a fixed order and returns false when the connection check fails,
      // the database sync fails, or activation is not completed. Exceptions from folder creation
      // or culture lookup are not caught here. Only the registry step swallows its errors.
      string               dbVersion = default(string);          //데이터베이스 버전
      string               appTitle = default(string);
      string               baseFolder = default(string);         //기본 폴더
      string               dataFolder = default(string);         //자료관리폴더
      string               dbFileName = default(string);         //데이터베이스 파일 이름
      string               subFolder1 = default(string);
      string               subFolder2 = default(string);
      string               backupFolder = default(string);       //백업자료폴더
      SecurityIdentifier   securityID = default(SecurityIdentifier);    //폴더 권한 지정 보안식별자
      OleDbConnectionStringBuilder        connData = default(OleDbConnectionStringBuilder);             //연결 도우미
      string               connHelper = default(string);         //연결문자
      string               connError = default(string);
      string               oldActCode = default(string);         //기 활성화 코드

      BackupForm.ProcessPendingEvents(253, 137);
      RestoreForm.SetControlName(lblMessage, string.Empty, 519, 568);
      // Read once here and compared with session.DBVersion near the end, after the session has its
      // connection settings, to decide whether a sync is needed.
      dbVersion = AboutDialog.LookupString(1208223678);

      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223520), 116, 75);
      appTitle = ControlUtilities.FormatText(
        AboutDialog.LookupString(1208223535),
        AboutDialog.LookupString(1208223534),
        ForgetPasswordForm.GetAppInfoValue(519, 621),
        AboutDialog.LookupString(1208223533),
        571, 631
      );

      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223532), 223, 224);
      baseFolder = ForgetPasswordForm.GetAppInfoValue(93, 52);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223531), 535, 552);

      //폴더 이름 가져오기
      dataFolder = AboutDialog.LookupString(1208223530);
      dbFileName = AboutDialog.LookupString(1208223529);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223528), 999, 984);
      subFolder1 = AboutDialog.LookupString(1208223543);
      subFolder2 = AboutDialog.LookupString(1208223542);
      backupFolder = AboutDialog.LookupString(1208223541);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223540), 588, 627);

      //기본 폴더 아래의 경로로 변환
      dataFolder = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), baseFolder, dataFolder, 275, 296);
      subFolder1 = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), baseFolder, subFolder1, 749, 726);
      subFolder2 = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), baseFolder, subFolder2, 259, 312);
      backupFolder = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), baseFolder, backupFolder, 641, 698);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223539), 976, 1007);

      //모든 사용자에게 수정 권한을 주기 위한 보안 식별자(securityID)
      securityID = new SecurityIdentifier(
        WellKnownSidType.WorldSid, 
        null
      );

      //dataFolder폴더가 없으면 권한을 지정하여 생성
      if(!LoginDialog.FolderExists(dataFolder, 921, 998))
      {
        RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223538), 296, 279);
        ChangePasswordDialog.CreateFolderWithSecurity(
          dataFolder, 
          securityID, 
          FileSystemRights.Modify, 
          AccessControlType.Allow, 
          512, 
          629
        );
      }

      if(!LoginDialog.FolderExists(subFolder1, 810, 853))
      {
        RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223537), 53, 10);
        ChangePasswordDialog.CreateFolderWithSecurity(
          subFolder1,
          securityID,
          FileSystemRights.Modify,
          AccessControlType.Allow,
          388,
          497
        );
      } 

      if(!LoginDialog.FolderExists(subFolder2, 575, 576))
      {
        RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223536), 844, 883);
        ChangePasswordDialog.CreateFolderWithSecurity(
          subFolder2,
          securityID,
          FileSystemRights.Modify,
          AccessControlType.Allow,
          476,
          425
        );
      }

      if(!LoginDialog.FolderExists(backupFolder, 754, 653))
      {
        RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223551), 663, 680);
        ChangePasswordDialog.CreateFolderWithSecurity(
          backupFolder,
          securityID,
          FileSystemRights.Modify,
          AccessControlType.Allow,
          450,
          439
        );
      }
      
      //보안 식별자 해제
      securityID = null;
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223550), 355, 348);
      
      //연결 문자 도우미 생성
      connData = new OleDbConnectionStringBuilder();
      // Six key/value pairs go into the builder. The data-source value below is built from
      // dataFolder and dbFileName, so the folder paths must already be resolved before this block
      // runs.
      RestoreForm.SetConnectionValue(connData, AboutDialog.LookupString(1208223549), AboutDialog.LookupString(1208223548), 842, 882);
      RestoreForm.SetConnectionValue(connData, AboutDialog.LookupString(1208223547), AboutDialog.LookupString(1208223546), 827, 771);
      RestoreForm.SetConnectionValue(connData, AboutDialog.LookupString(1208223545), AboutDialog.LookupString(1208223544), 588, 628);
      RestoreForm.SetConnectionValue(
        connData, 
        AboutDialog.LookupString(1208223495), 
        ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), dataFolder, dbFileName, 574, 517), 
        478, 
        486
      );
      RestoreForm.SetConnectionValue(connData, AboutDialog.LookupString(1208223494), AboutDialog.LookupString(1208223493), 506, 450);
      RestoreForm.SetConnectionValue(connData, AboutDialog.LookupString(1208223492), AboutDialog.LookupString(1208223491), 864, 856);

      //연결문자 생성 및 도우미 지우기
      connHelper = AmuletSyncDB.GetConnectionString(connData, 606, 614);
      connData = null;

      //데이터베이스 파일이 없으면 스키마로 생성
      SolnoVan.Data.AppDataClass.CreateDatabase(connHelper);

      //연결문자 검사
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223490), 784, 815);
      // When the check below is true, connError is shown as the message detail and Initialize
      // returns false. At that point the session has not been created and initialized stays false.
      connError = ConfigDialog.TransformText(connHelper, 570, 577);
      if(UiResources.CheckLogin(connError, string.Empty, 145, 197))
      {
        ControlUtilities.ShowShareMessage(
          AboutDialog.LookupString(1208223489),
          AboutDialog.LookupString(1208223488),
          new string[] { connError },
          null,
          appTitle,
          AboutDialog.LookupString(1208223503),
          130,
          159
        );
        return false;
      }

      //세션 생성 및 설정
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223502), 197, 250);
      // The session is created only after the connection string has passed the check above, so it
      // never holds an untested connection.
      this.session = new AppSession();
      ForgetPasswordForm.SetSessionSettings(session, connHelper, 221, 174);
      ForgetPasswordForm.SetSessionSettings(session, appTitle, 402, 486);
      // The same culture name is applied both to the session and to the current thread's UI
      // culture. The CultureInfo constructor throws CultureNotFoundException for an unknown name,
      // which would escape Initialize.
      BackupForm.ApplyCulture(session, new CultureInfo(AboutDialog.LookupString(1208223501)), 137, 163);
      RestoreForm.SetUiCulture(AmuletSyncDB.GetCurrentThread(188, 176), new CultureInfo(AboutDialog.LookupString(1208223501)), 746, 707);
      ForgetPasswordForm.SetSessionSettings(
        session, 
        ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), ForgetPasswordForm.GetAppInfoValue(561, 600), AboutDialog.LookupString(1208223500), 906, 945), 
        231, 
        146
      );
      ForgetPasswordForm.SetSessionSettings(session, dbVersion, 625, 519);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223499), 805, 794);
      ForgetPasswordForm.SetSessionSettings(session, ForgetPasswordForm.GetAppInfoValue(18, 121), 608, 535);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223498), 211, 236);
      AmuletSyncDB.SetMaxDbSize(session, 30, 985, 995);
      RestoreForm.SetControlName(lblMessage, AboutDialog.LookupString(1208223497), 445, 386);

      //폴더 정보
      ForgetPasswordForm.SetSessionSettings(session, dataFolder, 923, 995);
      ForgetPasswordForm.SetSessionSettings(session, subFolder1, 577, 568);
      ForgetPasswordForm.SetSessionSettings(session, subFolder2, 889, 771);
      // The backup folder and database file name are assigned directly. The data folder and the
      // two sub-folders were passed through SetSessionSettings just above.
      session.BackupFolder = backupFolder;
      lblMessage.Text = AboutDialog.LookupString(1208223496);
      session.DatabaseFileName = dbFileName;
      lblMessage.Text = AboutDialog.LookupString(1208223511);

      //화면 크기
      session.TBHeight = 200;
      session.TBWidth = 200;
      lblMessage.Text = AboutDialog.LookupString(1208223510);
      session.MainWidth = mainWidth;
      session.MainHeight = mainHeight;
      lblMessage.Text = AboutDialog.LookupString(1208223509);
      session.ChildWidth = childWidth;
      session.ChildHeight = childHeight;

      //이미지,아이콘
      lblMessage.Text = AboutDialog.LookupString(1208223508);
      // These are the same instances loaded in the constructor. They are not recreated here.
      session.MainImage = loginImage;
      session.MainIcon = loginIcon;
      lblMessage.Text = AboutDialog.LookupString(1208223507);

      //데이터베이스 버전이 다르면 동기화
      if(dbVersion != session.DBVersion)
      {
        if(!AmuletSyncHelper.SyncDB(session)) return false;
      }

      //기 활성화 코드를 레지스트리로 옮김
      lblMessage.Text = AboutDialog.LookupString(1208223506);
      // The old code is migrated only when the registry path has no values and the stored code is
      // not blank. The registry value is created before the database copy is deleted, so if Create
      // throws, the delete is skipped. Any exception here, including one from a null oldActCode on
      // Trim, is swallowed and startup continues.
      try
      {
        RegHelper.IsRegPath(true);
        oldActCode = session.OldActivationCode;
        if(RegHelper.GetRegPath().ValueCount == 0 && oldActCode.Trim().Length != 0)
        {
          RegHelper.Create(oldActCode);
          session.DeleteActivateCodeDB();
        }
      }
      catch
      {
      }

      //인증 확인
      lblMessage.Text = AboutDialog.LookupString(1208223505);
      // If validation fails, a message is shown and then the about dialog opens modally. Startup
      // goes on only if that dialog reports IsActivate after it closes. The using block disposes
      // the dialog either way.
      if(!AmuletHelper.ValidatePrintDatabase(session, false, new string[] { AboutDialog.LookupString(1208223504) }))
      {
        ShareMessageDialog.Show(AboutDialog.LookupString(1208223519), AboutDialog.LookupString(1208223518), (string[])null, (Exception)null, this.Text);
        using (AboutDialog aboutDialog = new AboutDialog(session))
        {
          aboutDialog.ShowDialog(true);
          if(!aboutDialog.IsActivate) return false;
        }
      }

      // Clearing the status text and setting initialized are the last steps, so only a fully
      // completed run marks the form as ready.
      lblMessage.Text = string.Empty;
      this.initialized = true;
      return true;
    }
    #endregion-----------------------------------------------------------------Initialize(method)--



    #region (method)LayoutInitialize()---------------------------------------------------------------
    /// <summary>
    /// 세션 정보를 바탕으로 폼의 제목과 제품코드를 표시합니다.
    /// </summary>
    private void LayoutInitialize()
    {
      // Reads from session, so this must run only after Initialize has succeeded.
      // LoginDialog_Shown calls it only in that case.
      RestoreForm.SetControlName(this, RestoreForm.GetSessionValue(session, 968, 977), 994, 989);
      UiResources.SetFormStartPosition(this, FormStartPosition.CenterScreen, 637, 552);

      this.lbl_Product.Text = String.Format(
        AboutDialog.LookupString(1208223517), 
        AmuletHelper.SetProductCodeView(session.ProductCode)//제품코드 보기화
      );
    }
    #endregion-----------------------------------------------------------------Layout(method)--



    #region 이벤트(session,secret,..)---------------------------------------------------------------
    /// <summary>
    /// 암호 필드에 암호가 입력되었는지 검증합니다.
    /// </summary>
    /// <returns>입력되었으면 true입니다.</returns>
    private bool ValidatePasswordEntered()
    {
      // Passes when the transformed text of passwordText has a non-zero length. On failure it
      // shows checkState with a message, then focuses the field and selects its text so the user
      // can retype straight away.
      if(OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(passwordText, 436, 502), 1001, 913), 118, 20) != 0)
      {
        //정상
        return true;
      }

      //문제발생
      RestoreForm.SetControlName(checkState, AboutDialog.LookupString(1208223516), 272, 303);
      checkState.Visible = true;
      // 암호필드에 포커스 맞추기
      passwordText.Focus();
      // 암호필드 글자 선택되게 만들기
      passwordText.SelectAll();
      return false;
    }

    /// <summary>
    /// 입력된 암호가 세션의 암호와 일치하는지 검증합니다.
    /// </summary>
    /// <returns>일치하면 true입니다.</returns>
    private bool ValidatePassword()
    {
      // Passes the session value and the raw password text to CheckLogin. Unlike
      // ValidatePasswordEntered, the text is not transformed first. The failure path is the same,
      // with a different message.
      if(UiResources.CheckLogin(RestoreForm.GetSessionValue(session, 700, 681), OleConfigManager.GetControlText(passwordText, 248, 186), 799, 840))
      {
        //정상
        return true;
      }

      //문제발생
      RestoreForm.SetControlName(checkState, AboutDialog.LookupString(1208223515), 855, 872);
      checkState.Visible = true;
      // 암호필드에 포커스 맞추기
      passwordText.Focus();
      // 암호필드 글자 선택되게 만들기
      passwordText.SelectAll();
      return false;
    }

    /// <summary>
    /// '로그인'버튼의 클릭이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void loginButton_Click(object sender, EventArgs e)
    {
      // Runs the entered check first, then the match check. The second check runs only when the
      // first passes, so an empty field never reaches the comparison.
      ChangePasswordDialog.SetFlag(checkState, false, 439, 386);

      //1. 암호가 입력되어 있어야 됨
      if(this.ValidatePasswordEntered())
      {
        //2. 암호가 일치해야 됨
        if(this.ValidatePassword())
        {
          // Setting DialogResult closes a modal form with OK. A wrong password leaves the dialog
          // open, and this code sets no limit on attempts.
          this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
      }
    }

    /// <summary>
    /// 암호 필드의 글자가 바뀌었을 때의 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void passwordText_TextChanged(object sender, EventArgs e)
    {
      // Makes the same SetFlag call on checkState as loginButton_Click does, so typing resets it
      // just as a new login attempt does.
      ChangePasswordDialog.SetFlag(checkState, false, 205, 248);
    }

    /// <summary>
    /// 폼이 보여질 때 프로그램 실행 준비를 수행하는 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LoginDialog_Shown(object sender, EventArgs e)
    {
      //이미 준비가 완료되었다면 다시 수행하지 않음
      if (initialized) return;

      // The password field and the three buttons are switched off before the long Initialize, and
      // turned on again only after it succeeds (the buttons by Enabled = true below). This keeps
      // the handlers that use session from running while it is still null.
      ChangePasswordDialog.SetFlag(passwordText, false, 384, 435);
      RestoreForm.SetControlColors(passwordText, ForgetPasswordForm.GetThemeColor(735, 652), 196, 219);
      ChangePasswordDialog.SetFlag(forgetButton, false, 124, 79);
      ChangePasswordDialog.SetFlag(loginButton, false, 705, 754);
      ChangePasswordDialog.SetFlag(closeButton, false, 825, 778);
      // The picture is set before Initialize so the background is visible while setup runs.
      AmuletSyncDB.SetPictureImage(picMain, loginImage, 849, 782);

      if (!this.Initialize())
      {
        // Closes the dialog with Cancel. The caller then sees Cancel, and Session may be null.
        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        return;
      }

      this.LayoutInitialize();//레이아웃 준비
      ChangePasswordDialog.SetFlag(passwordText, true, 268, 319);
      passwordText.BackColor = Color.Azure;

      //'로그인'버튼
      loginButton.Enabled = true;

      //'닫기'버튼
      closeButton.Enabled = true;

      //'암호찾기'버튼
      forgetButton.Enabled = true;

      passwordText.Focus();
    }

    /// <summary>
    /// 암호 필드에 포커스가 들어왔을 때의 이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void passwordText_Enter(object sender, EventArgs e)
    {
      // Runs each time the field gets focus, including the Focus calls in the validators and in
      // the Shown handler.
      AboutDialog.ClearOrSelectText(passwordText, 168, 163);
    }

    /// <summary>
    /// 폼의 '암호찾기'버튼의 클릭이벤트
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void forgetButton_Click(object sender, EventArgs e)
    {
      // Passes the current session to the form. The using block disposes it whether or not the
      // user confirms.
      using (ForgetPasswordForm forgetPsw = new ForgetPasswordForm(session))
      {
        // Only an OK result resets checkState, clears the password field and moves focus back to
        // it. Any other result leaves the dialog as it was.
        if (ForgetPasswordForm.ShowFormDialog(forgetPsw, 17, 113) == DialogResult.OK)
        {
          ChangePasswordDialog.SetFlag(checkState, false, 19, 38);

          AboutDialog.ClearOrSelectText(passwordText, 286, 276);

          //암호필드에 포커스 맞추기
          passwordText.Focus();
        }
      }
    }
    #endregion---------------------------------------------------이벤트(session,secret,..)------------




    #region Designer Literal Codes------------------------------------------------------------------
    /// <summary> 
    /// 필수 설계 변수입니다.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox picMain;
    private System.Windows.Forms.Panel panMessage;
    private System.Windows.Forms.Button loginButton;
    private System.Windows.Forms.Panel panLogin;
    private System.Windows.Forms.TextBox passwordText;
    private System.Windows.Forms.Label lblPass;
    private System.Windows.Forms.Label checkState;
    private System.Windows.Forms.Button closeButton;
    private System.Windows.Forms.Label lbl_Product;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Button forgetButton;
    private System.Windows.Forms.Label lbl_Announce;

    /// <summary> 
    /// 사용중인 모든 리소스를 정리합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes only the designer's components. loginImage and loginIcon are not disposed here,
      // since the session keeps references to them.
      if(disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary> 
    /// 디자이너 지원에 필요한 메서드입니다.
    /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(ControlUtilities.TypeFromHandle(typeof(LoginDialog).TypeHandle, 732, 752));
      this.picMain = new System.Windows.Forms.PictureBox();
      this.panMessage = new System.Windows.Forms.Panel();
      this.forgetButton = new System.Windows.Forms.Button();
      this.loginButton = new System.Windows.Forms.Button();
      this.closeButton = new System.Windows.Forms.Button();
      this.panLogin = new System.Windows.Forms.Panel();
      this.lblMessage = new System.Windows.Forms.Label();
      this.lbl_Product = new System.Windows.Forms.Label();
      this.checkState = new System.Windows.Forms.Label();
      this.passwordText = new System.Windows.Forms.TextBox();
      this.lblPass = new System.Windows.Forms.Label();
      this.lbl_Announce = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)this.picMain).BeginInit();
      AmuletSyncDB.SuspendControlLayout(this.panMessage, 93, 122);
      AmuletSyncDB.SuspendControlLayout(this.panLogin, 352, 327);
      AmuletSyncDB.SuspendControlLayout(this, 131, 171);
      RestoreForm.SetControlColors(this.picMain, ForgetPasswordForm.GetThemeColor(493, 441), 631, 616);
      BackupForm.SetDock(this.picMain, System.Windows.Forms.DockStyle.Top, 92, 30);
      ConfigDialog.SetControlLocation(this.picMain, new System.Drawing.Point(0, 0), 183, 219);
      ChangePasswordDialog.SetMarginOrPadding(this.picMain, new System.Windows.Forms.Padding(3, 6, 3, 6), 440, 508);
      RestoreForm.SetControlName(this.picMain, AboutDialog.LookupString(1208223514), 217, 231);
      UiResources.SetControlSize(this.picMain, new System.Drawing.Size(474, 120), 865, 791);
      ForgetPasswordForm.SetTabIndex(this.picMain, 2, 951, 1018);
      ConfigDialog.SetPictureTabStop(this.picMain, false, 886, 869);
      RestoreForm.SetControlColors(this.panMessage, ForgetPasswordForm.GetThemeColor(844, 796), 288, 319);
      AboutDialog.SetPanelBorderStyle(this.panMessage, System.Windows.Forms.BorderStyle.FixedSingle, 730, 711);
      AmuletSyncDB.GetControls(this.panMessage, 765, 663).Add(this.forgetButton);
      AmuletSyncDB.GetControls(this.panMessage, 544, 586).Add(this.loginButton);
      AmuletSyncDB.GetControls(this.panMessage, 894, 788).Add(this.closeButton);
      BackupForm.SetDock(this.panMessage, System.Windows.Forms.DockStyle.Bottom, 611, 545);
      ConfigDialog.SetControlLocation(this.panMessage, new System.Drawing.Point(0, 252), 733, 689);
      RestoreForm.SetControlName(this.panMessage, AboutDialog.LookupString(1208223681), 153, 167);
      UiResources.SetControlSize(this.panMessage, new System.Drawing.Size(474, 51), 103, 17);
      ChangePasswordDialog.SetTabIndex(this.panMessage, 50, 215, 144);
      SetAnchor(this.forgetButton, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, 230, 188);
      UiResources.SetControlFont(this.forgetButton, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 100, 82);
      RestoreForm.SetControlColors(this.forgetButton, ForgetPasswordForm.GetThemeColor(512, 597), 122, 90);
      ConfigDialog.SetControlLocation(this.forgetButton, new System.Drawing.Point(2, 6), 208, 188);
      RestoreForm.SetControlName(this.forgetButton, AboutDialog.LookupString(1208223513), 87, 105);
      UiResources.SetControlSize(this.forgetButton, new System.Drawing.Size(118, 38), 73, 63);
      ChangePasswordDialog.SetTabIndex(this.forgetButton, 4, 1003, 940);
      ChangePasswordDialog.SetFlag(this.forgetButton, false, 242, 198);
      RestoreForm.SetControlName(this.forgetButton, AboutDialog.LookupString(1208223527), 589, 626);
      ConfigDialog.SetButtonVisualStyle(this.forgetButton, true, 31, 47);
      AboutDialog.AttachEventHandler(this.forgetButton, new System.EventHandler(this.forgetButton_Click), 522, 616);
      SetAnchor(this.loginButton, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, 385, 475);
      UiResources.SetControlFont(this.loginButton, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 493, 475);
      RestoreForm.SetControlColors(this.loginButton, ForgetPasswordForm.GetThemeColor(298, 376), 97, 65);
      ConfigDialog.SetControlLocation(this.loginButton, new System.Drawing.Point(208, 6), 372, 280);
      RestoreForm.SetControlName(this.loginButton, AboutDialog.LookupString(1208223512), 669, 675);
      UiResources.SetControlSize(this.loginButton, new System.Drawing.Size(118, 38), 38, 80);
      ChangePasswordDialog.SetTabIndex(this.loginButton, 2, 820, 883);
      RestoreForm.SetControlName(this.loginButton, AboutDialog.LookupString(1208223591), 794, 805);
      ConfigDialog.SetButtonVisualStyle(this.loginButton, true, 887, 839);
      AboutDialog.AttachEventHandler(this.loginButton, new System.EventHandler(this.loginButton_Click), 156, 254);
      SetAnchor(this.closeButton, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, 466, 392);
      UiResources.SetButtonDialogResult(this.closeButton, System.Windows.Forms.DialogResult.Cancel, 444, 450);
      UiResources.SetControlFont(this.closeButton, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 386, 436);
      ConfigDialog.SetControlLocation(this.closeButton, new System.Drawing.Point(333, 6), 610, 526);
      RestoreForm.SetControlName(this.closeButton, AboutDialog.LookupString(1208223623), 611, 605);
      UiResources.SetControlSize(this.closeButton, new System.Drawing.Size(118, 38), 534, 608);
      ChangePasswordDialog.SetTabIndex(this.closeButton, 3, 905, 974);
      RestoreForm.SetControlName(this.closeButton, AboutDialog.LookupString(1208223622), 922, 933);
      ConfigDialog.SetButtonVisualStyle(this.closeButton, true, 963, 1011);
      AmuletSyncDB.GetControls(this.panLogin, 80, 58).Add(this.lblMessage);
      AmuletSyncDB.GetControls(this.panLogin, 225, 139).Add(this.lbl_Product);
      AmuletSyncDB.GetControls(this.panLogin, 1010, 920).Add(this.checkState);
      AmuletSyncDB.GetControls(this.panLogin, 765, 663).Add(this.passwordText);
      AmuletSyncDB.GetControls(this.panLogin, 157, 247).Add(this.lblPass);
      BackupForm.SetDock(this.panLogin, System.Windows.Forms.DockStyle.Fill, 354, 288);
      ConfigDialog.SetControlLocation(this.panLogin, new System.Drawing.Point(0, 120), 413, 497);
      RestoreForm.SetControlName(this.panLogin, AboutDialog.LookupString(1208223590), 863, 865);
      UiResources.SetControlSize(this.panLogin, new System.Drawing.Size(474, 132), 298, 348);
      ChangePasswordDialog.SetTabIndex(this.panLogin, 51, 735, 664);
      BackupForm.SetDock(this.lblMessage, System.Windows.Forms.DockStyle.Bottom, 934, 996);
      UiResources.SetControlFont(this.lblMessage, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 296, 286);
      ConfigDialog.SetControlLocation(this.lblMessage, new System.Drawing.Point(0, 111), 812, 832);
      RestoreForm.SetControlName(this.lblMessage, AboutDialog.LookupString(1208223589), 790, 808);
      UiResources.SetControlSize(this.lblMessage, new System.Drawing.Size(474, 21), 345, 303);
      ChangePasswordDialog.SetTabIndex(this.lblMessage, 101, 271, 328);
      RestoreForm.SetControlName(this.lblMessage, AboutDialog.LookupString(1208223588), 246, 201);
      RestoreForm.SetControlColors(this.lbl_Product, ForgetPasswordForm.GetThemeColor(796, 844), 238, 241);
      BackupForm.SetDock(this.lbl_Product, System.Windows.Forms.DockStyle.Top, 63, 125);
      UiResources.SetControlFont(this.lbl_Product, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 114, 68);
      ConfigDialog.SetControlLocation(this.lbl_Product, new System.Drawing.Point(0, 0), 307, 351);
      RestoreForm.SetControlName(this.lbl_Product, AboutDialog.LookupString(1208223696), 444, 386);
      UiResources.SetControlSize(this.lbl_Product, new System.Drawing.Size(474, 18), 367, 281);
      ChangePasswordDialog.SetTabIndex(this.lbl_Product, 100, 967, 896);
      RestoreForm.SetControlName(this.lbl_Product, AboutDialog.LookupString(1208223587), 46, 17);
      UiResources.SetControlFont(this.checkState, new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 701, 651);
      RestoreForm.SetControlColors(this.checkState, ForgetPasswordForm.GetThemeColor(500, 418), 486, 454);
      ConfigDialog.SetControlLocation(this.checkState, new System.Drawing.Point(128, 60), 469, 441);
      RestoreForm.SetControlName(this.checkState, AboutDialog.LookupString(1208223586), 360, 342);
      this.checkState.Size = new System.Drawing.Size(325, 24);
      this.checkState.TabIndex = 99;
      this.checkState.Text = AboutDialog.LookupString(1208223585);
      this.checkState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.checkState.Visible = false;
      this.passwordText.BackColor = System.Drawing.Color.Azure;
      this.passwordText.Location = new System.Drawing.Point(128, 31);
      this.passwordText.Name = AboutDialog.LookupString(1208223584);
      this.passwordText.PasswordChar = '*';
      this.passwordText.Size = new System.Drawing.Size(324, 26);
      this.passwordText.TabIndex = 1;
      this.passwordText.TextChanged += new System.EventHandler(this.passwordText_TextChanged);
      this.passwordText.Enter += new System.EventHandler(this.passwordText_Enter);
      this.lblPass.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lblPass.Location = new System.Drawing.Point(13, 31);
      this.lblPass.Name = AboutDialog.LookupString(1208223599);
      this.lblPass.Size = new System.Drawing.Size(109, 26);
      this.lblPass.TabIndex = 99;
      this.lblPass.Text = AboutDialog.LookupString(1208223598);
      this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Announce.AutoSize = true;
      this.lbl_Announce.BackColor = System.Drawing.Color.LightCyan;
      this.lbl_Announce.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Announce.ForeColor = System.Drawing.Color.Red;
      this.lbl_Announce.Location = new System.Drawing.Point(377, 9);
      this.lbl_Announce.Name = AboutDialog.LookupString(1208223597);
      this.lbl_Announce.Size = new System.Drawing.Size(89, 19);
      this.lbl_Announce.TabIndex = 52;
      this.lbl_Announce.Text = AboutDialog.LookupString(1208223596);
      this.AcceptButton = this.loginButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.closeButton;
      this.ClientSize = new System.Drawing.Size(474, 303);
      this.Controls.Add(this.lbl_Announce);
      this.Controls.Add(this.panLogin);
      this.Controls.Add(this.panMessage);
      this.Controls.Add(this.picMain);
      this.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject(AboutDialog.LookupString(1208223595))));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MinimumSize = new System.Drawing.Size(480, 245);
      this.Name = AboutDialog.LookupString(1208223594);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = AboutDialog.LookupString(1208223594);
      this.Shown += new System.EventHandler(this.LoginDialog_Shown);
      ((System.ComponentModel.ISupportInitialize)this.picMain).EndInit();
      this.panMessage.ResumeLayout(false);
      this.panLogin.ResumeLayout(false);
      this.panLogin.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
    #endregion-----------------------------------------Designer Literal Codes--
    
    #region Literal Codes---------------------------------------------------------------------------
    /// <summary>
    /// The static constructor runs once, before the first instance is created, so the resolver is
    /// registered before InitializeComponent asks for any resources.
    /// </summary>
    static LoginDialog()
    {
      ForgetPasswordForm.RegisterResourceResolver();
    }
    /// <summary>
    /// Both paths return dataSet.Tables, so the keys never change the result.
    /// </summary>
    internal static DataTableCollection GetTables(DataSet dataSet, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 48:
           return dataSet.Tables;
      }
      return dataSet.Tables;
    }
    /// <summary>
    /// Both paths return the same concatenation. A null operand is treated as empty by C# string
    /// concatenation.
    /// </summary>
    internal static string JoinStrings(string first, string second, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 105:
           return first + second;
      }
      return first + second;
    }
    /// <summary>
    /// InitializeComponent calls this for the three buttons. For example, 230 ^ 188 = 90 hits the
    /// case, but the default branch sets the same anchor anyway.
    /// </summary>
    internal static void SetAnchor(Control control, AnchorStyles anchor, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 90:
           control.Anchor = anchor;
           return;
      }
      control.Anchor = anchor;
    }
    /// <summary>
    /// Only argument {0} is supplied, so a format string that references a higher index throws
    /// FormatException.
    /// </summary>
    internal static string FormatText(string format, object arg, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 40:
           return string.Format(format, arg);
      }
      return string.Format(format, arg);
    }
    /// <summary>
    /// An XOR of 126 calls ZipHelper.DeCompressFolder instead of checking the folder. An XOR of
    /// 127, or any other value, uses Directory.Exists. The four calls in Initialize all give 127.
    /// </summary>
    internal static bool FolderExists(string path, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 126:
           return SolnoVan.Sky.ZipHelper.DeCompressFolder(path);
        case 127:
           return System.IO.Directory.Exists(path);
      }
      return System.IO.Directory.Exists(path);
    }
    /// <summary>
    /// Both paths read appSession.MdiParent. A null appSession throws NullReferenceException.
    /// </summary>
    internal static Form GetMdiParent(AppSession appSession, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 47:
           return appSession.MdiParent;
      }
      return appSession.MdiParent;
    }
    /// <summary>
    /// Both paths return form.MdiChildren, so the keys don't affect the result.
    /// </summary>
    internal static Form[] GetMdiChildren(Form form, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 27:
           return form.MdiChildren;
      }
      return form.MdiChildren;
    }
    /// <summary>
    /// Both paths call AddRange with the same items.
    /// </summary>
    internal static void AddToolStripItems(ToolStripItemCollection collection, ToolStripItem[] items, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 32:
           collection.AddRange(items);
           return;
      }
      collection.AddRange(items);
    }
    /// <summary>
    /// Unlike the other helpers, the keys change what happens here. An XOR of 44 clears all rows,
    /// 45 commits pending changes with AcceptChanges, and any other value does nothing.
    /// </summary>
    internal static void ClearDataSet(DataSet dataSet, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 44:
           dataSet.Clear();
           return;
        case 45:
           dataSet.AcceptChanges();
           break;
      }
    }
    /// <summary>
    /// Both paths return the same Count.
    /// </summary>
    internal static int GetCount(InternalDataCollectionBase collection, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 120:
           return collection.Count;
      }
      return collection.Count;
    }
    /// <summary>
    /// Compares object identity, not value. Two equal strings held as separate instances can give
    /// false.
    /// </summary>
    internal static bool IsSameReference(object first, object second, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 59:
           return object.ReferenceEquals(first, second);
      }
      return object.ReferenceEquals(first, second);
    }
    /// <summary>
    /// DirectoryInfo.GetFiles throws DirectoryNotFoundException when the directory does not exist.
    /// </summary>
    internal static FileInfo[] ListFiles(DirectoryInfo directory, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 19:
           return directory.GetFiles();
      }
      return directory.GetFiles();
    }
    /// <summary>
    /// Both paths call ToString, so a null value throws NullReferenceException whatever the keys
    /// are.
    /// </summary>
    internal static string ToText(object value, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 96:
           return value.ToString();
      }
      return value.ToString();
    }
    /// <summary>
    /// Both paths set the same alignment on the style.
    /// </summary>
    internal static void SetAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment alignment, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 81:
           style.Alignment = alignment;
           return;
      }
      style.Alignment = alignment;
    }
    /// <summary>
    /// Both paths add all tables through AddRange. Adding a table name that is already in the
    /// collection throws.
    /// </summary>
    internal static void AddTables(DataTableCollection collection, DataTable[] tables, int key1, int key2)
    {
      switch ((key2) ^ (key1))
      {
        case 58:
           collection.AddRange(tables);
           return;
      }
      collection.AddRange(tables);
    }
    #endregion
  }  
}
