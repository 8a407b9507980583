/*
 * Supplies a Traditional Chinese string table: ReadResources fills the inherited Table with
 * English source strings as keys and translations as values.
 */
using System.Resources;
using Gettext.WinForm;

public class GetTextUtils_zh_CHT:GettextResourceSet
{
    public GetTextUtils_zh_CHT() : base() {}

    protected override void ReadResources()
    {
        // Creates a table only when none exists yet.
        if (this.Table==null)
            this.Table=new System.Collections.Hashtable();
        System.Collections.Hashtable hash = this.Table;
	// Hashtable.Add throws on a key already present, so rerunning this on a filled table fails;
	// each key may appear once.
	hash.Add("Ready","\u5c31緒");
	hash.Add("Patch File","檔案打補丁");
	// The doubled backslash stores a literal backslash followed by n, not a line break, so lookups
	// must use that same sequence.
	hash.Add("Add Code/FileRef to project\\n(not recommended for senior)","\u6dfb加所需的代碼和參考庫檔案到項目\\n(熟練人員不推薦)");
	hash.Add("Load Solution","載入解決方案");
	hash.Add("Load Solution file","載入解決方案檔案");
	hash.Add("Create PO","生成PO檔案");
	hash.Add("Create locale .PO file for every project","為解決方案中的每個項目生成指定語言的本地化.PO檔案");
	hash.Add("Create DLL","生成資源DLL");
	hash.Add("Create locale ResourceDLL file","為解決方案中的每個項目生成指定語言的本地化資源DLL檔案");
	hash.Add("Create POT","生成POT檔案");
	hash.Add("Create .POT file for every project","為解決方案中的每個項目生成指定語言的.POT模板檔案");
	hash.Add("Target Locale","目標語言");
	hash.Add("Dropdown to select locale from all system supported","下拉從系統支持的全部語言中選擇目標語言");
	hash.Add("CHT","繁體中文");
	hash.Add("Most usage locale","常用語言");
	hash.Add("CHS","簡體中文");
	hash.Add("Translating PO","打開PO翻譯");
	hash.Add("Open .PO Editor to translating it to locale","使用.PO關聯的編輯器打開指定語言的本地化檔案以便翻譯");
	hash.Add("State Info","狀態信息");
	hash.Add("Solution File:","解決方案檔案:");
	hash.Add("Logger:","輸出信息顯示:");
	hash.Add("Browsing Directory to select Solution file.","瀏覽目錄以選擇解決方案檔案");
	// The translation keeps the pipe-separated description and pattern pairs of a file dialog
	// filter.
	hash.Add("Solution File|*.sln|All Files|*.*","解決方案檔案|*.sln|所有檔案|*.*");
	hash.Add("Open Solution File","打開解決方案檔案");
	hash.Add("GNU GetText Utility","GNUGetText for Microsoft.Net C# 輔助小工具");
	hash.Add("Solution must be loaded first!","必須先載入解決方案檔案!");
	hash.Add("Loaded","已載入");
    }
}
