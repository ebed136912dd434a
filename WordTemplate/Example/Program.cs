using System;
using System.Linq;
using WordTemplate;

// Runs one of WordTemplate's three jobs on the files named on the command line:
//   word   <result.docx|result.pdf> <text,text,...> [photo ...]   (template: result path with .docx)
//   pdf    <template.pdf> <text,text,...> [photo ...] [--first]   (writes Result.pdf beside the program)
//   render <file.pdf> <page.jpg> <dpi>                             (writes page1.jpg, page2.jpg, ...)
class Program
{
    static int Main(string[] args)
    {
        WordTemplateProcess process = new WordTemplateProcess();
        string[] photos = args.Skip(3).Where(a => a != "--first").ToArray();
        if (args.Length >= 3 && args[0] == "word")
        {
            Console.WriteLine(process.GenerateWordTemplate(args[1], args[2].Split(','), photos));
        }
        else if (args.Length >= 3 && args[0] == "pdf")
        {
            process.GeneratePdfTemplate(args[1], args[2].Split(','), photos, args.Contains("--first"));
            Console.WriteLine(AppDomain.CurrentDomain.BaseDirectory + "Result.pdf");
        }
        else if (args.Length == 4 && args[0] == "render")
        {
            Console.WriteLine(process.RenderPdf(int.Parse(args[3]), args[1], args[2]) + " pages");
        }
        else
        {
            Console.Error.WriteLine("usage: word <result.docx|.pdf> <texts> [photos] | pdf <template.pdf> <texts> [photos] [--first] | render <file.pdf> <page.jpg> <dpi>");
            return 2;
        }
        return 0;
    }
}
