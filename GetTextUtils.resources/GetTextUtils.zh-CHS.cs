/*
 * Supplies simplified-Chinese translations for a gettext resource set by filling the shared Table
 * with Chinese strings keyed by the English UI text.
 */
using Gettext;
using Gettext.WinForm;

public class GetTextUtils_zh_CHS : GettextResourceSet
{
	public GetTextUtils_zh_CHS()
		: base()
	{
	}
	protected override void ReadResources()
	{
		// Creates the table only when it is absent, so entries are added to any table already
		// present.
		if (this.Table == null)
			this.Table = new System.Collections.Hashtable();
		// Hashtable.Add throws if the key is already present, so each English key may appear only
		// once.
		System.Collections.Hashtable rTable = this.Table;

//Code Started
rTable.Add("Ready","就绪");
rTable.Add("Patch File","文件打补丁");
// The "\\n" here is a backslash followed by n, not a line break, so lookups must use that same
// two-character text.
rTable.Add("Add Code/FileRef to project\\n(not recommended for senior)","添加所需的代码和参考库文件到项目\\n(熟练人员不推荐)");
rTable.Add("Load Solution","载入解决方案");
rTable.Add("Load Solution file","载入解决方案文件");
rTable.Add("Create PO","生成PO文件");
rTable.Add("Create locale .PO file for every project","为解决方案中的每个项目生成指定语言的本地化.PO文件");
rTable.Add("Create DLL","生成资源DLL");
rTable.Add("Create locale ResourceDLL file","为解决方案中的每个项目生成指定语言的本地化资源DLL文件");
rTable.Add("Create POT","生成POT文件");
rTable.Add("Create .POT file for every project","为解决方案中的每个项目生成指定语言的.POT模板文件");
rTable.Add("Target Locale","目标语言");
rTable.Add("Dropdown to select locale from all system supported","下拉从系统支持的全部语言中选择目标语言");
rTable.Add("CHT","繁体中文");
rTable.Add("Most usage locale","常用语言");
rTable.Add("CHS","简体中文");
rTable.Add("Translating PO","打开PO翻译");
rTable.Add("Open .PO Editor to translating it to locale","使用.PO关联的编辑器打开指定语言的本地化文件以便翻译");
rTable.Add("State Info","状态信息");
rTable.Add("Solution File:","解决方案文件:");
rTable.Add("Logger:","输出信息显示:");
rTable.Add("Browsing Directory to select Solution file.","浏览目录以选择解决方案文件");
// Keeps the file-dialog filter form of label|pattern pairs, so the translation keeps all four
// segments and leaves the patterns unchanged.
rTable.Add("Solution File|*.sln|All Files|*.*","解决方案文件|*.sln|所有文件|*.*");
rTable.Add("Open Solution File","打开解决方案文件");
rTable.Add("GNU GetText Utility","GNUGetText for Microsoft.Net C# 辅助小工具");
rTable.Add("Solution must be loaded first!","必须先载入解决方案文件!");
rTable.Add("Loaded","已载入");


//Code End
	}
}
