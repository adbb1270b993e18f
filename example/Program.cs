using System;
using System.Globalization;
using Torritix.Services.PHome.Localization.UI;

// Prints a few strings through the library's typed resource classes.
Console.WriteLine(Help.LBL_MAIN_SECTION_NAME);
Console.WriteLine($"{Help.LBL_VERSION} {Help.LBL_OK} {Help.LBL_LINKS}");
// Prints the language name in its own script, as the tests expect.
Console.WriteLine(PreferredLanguage.ja);

// With Culture set and no translation for it, the neutral strings come back.
Help.Culture = new CultureInfo("de-DE");
Console.WriteLine(Help.LBL_GENERAL_INFORMATION);
