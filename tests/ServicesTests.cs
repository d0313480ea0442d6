/*
 * Checks the mail helper's message file and the error code it gives for a missing attachment, then
 * checks that the documentation index of the sample norme knows its codes and rejects unknown
 * ones.
 */
using System;
using System.IO;
using PRIVIVAN.Framework.Common.Mail;
using SOLROBEX.Norme.Documentation;
using Xunit;

namespace SOLROBEX.Tests
{
    public class ServicesTests
    {
        [Fact]
        public void TheMailMessageCarriesItsAttachmentAndRecipient()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string declaration = Path.Combine(dir, "declaration.xdsn");
            System.IO.File.WriteAllText(declaration, "S10.G00.00.001,'SOLROBEX'");
            Mail mail = new Mail();
            mail.AddAttachment(declaration);
            mail.AddRecipientTo("support@example.org");
            // The empty recipient is added too; only the real one is checked in the headers.
            mail.AddRecipientTo("");
            mail.Subject = "Erreurs";
            mail.Body = "Bonjour,";

            // WriteMessage returns the path of the file it wrote, and the file is read back as
            // text.
            string eml = System.IO.File.ReadAllText(mail.WriteMessage(Path.Combine(dir, "out")));
            Assert.Contains("To: support@example.org", eml);
            // The X-Unsent header marks the message as a draft to be opened rather than sent.
            Assert.Contains("X-Unsent: 1", eml);
            Assert.Contains("attachment; filename=declaration.xdsn", eml);
            // The attachment's bytes appear base64-encoded in the message.
            Assert.Contains(Convert.ToBase64String(System.IO.File.ReadAllBytes(declaration)), eml);

            mail = new Mail();
            mail.AddAttachment(Path.Combine(dir, "absent.xdsn"));
            // A missing attachment gives its error code as an int, and the error text names the
            // file.
            Assert.Equal((int)Mail.ErrorMail.AttachmentNotFound, mail.SendMailPopup());
            Assert.Contains("absent.xdsn", mail.GetLastError());
        }

        [Fact]
        public void TheDocumentationIndexKnowsTheSampleNormeCodes()
        {
            DocumentationIndex doc = new DocumentationIndex(NormeTests.Sample());
            Assert.True(doc.HasCahier());
            Assert.True(doc.HasCahier("S21.G00.30"));
            Assert.True(doc.HasFillGuide("S21.G00.30.002"));
            Assert.False(doc.HasCahier("S99.G00.00.001"));
            Assert.False(doc.HasFillGuide("S99.G00.00.001"));
        }
    }
}
