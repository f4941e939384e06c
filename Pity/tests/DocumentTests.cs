/*
 * Checks rules the Document base class applies to every form, using bare Documents collections
 * rather than the main window except where the message list is needed. Document.IsMaster tells
 * main forms from attachments by the type's name, and adding a type with no form class fails with
 * ArgumentException and leaves the collection empty. Other tests cover tagged values reaching an
 * attachment, tick-box groups keeping exactly one box ticked, attribute ranges excluding their
 * upper bound, and the message list, where errors stay until cleared and information is shown for
 * one Validate only.
 */
using System;
using Xunit;

namespace Pity.Tests
{
    /// <summary>
    /// The rules the Document base class adds to every form.
    /// </summary>
    public class DocumentTests : PityTest
    {
        [Fact]
        public void MastersAreTheMainFormsAndATypeWithoutClassFailsCleanly()
        {
            foreach (DocType t in new[] { DocType.PIT_28_Document, DocType.PIT_36_Document, DocType.PIT_36L_Document,
                DocType.PIT_37_Document, DocType.PIT_38_Document, DocType.PIT_39_Document, DocType.PIT_40_Document, DocType.NIP_B_Document })
                Assert.True(Document.IsMaster(t.ToString()));
            foreach (DocType t in new[] { DocType.PIT_D_Document, DocType.PIT_Z_Document, DocType.PIT_ZG_Document,
                DocType.PIT_SSER_Document, DocType.PIT_2K_Document, DocType.NIP_3_Document })
                Assert.False(Document.IsMaster(t.ToString()));

            Documents docs = new Documents();
            // The failed add must leave nothing behind, which the count of 0 below confirms.
            Assert.Throws<ArgumentException>(() => docs.AddDocument(false, DocType.NIP_3_Document, true));
            Assert.Equal(0, docs.GetDocumentCount());
        }

        [Fact]
        public void TaggedValueOfTheMasterReachesItsAttachment()
        {
            Documents docs = NewStatement(DocType.PIT_38_Document);
            Document master = docs.DocItems[0];
            Document zg = docs.AddDocument(false, DocType.PIT_ZG_Document, true);
            // The attachment is linked before the value is set, so the copy has to happen when the
            // master's field changes.
            master.AddChild(zg);

            master.GetField("7").SetValue("Kowalski");

            Assert.Equal("Podatnik.Name", zg.GetField("3").Tag);
            // The value reaches the attachment's tagged field in upper case.
            Assert.Equal("KOWALSKI", zg.GetField("3").Value);
        }

        [Fact]
        public void OnlyOneBoxOfAGroupStaysTicked()
        {
            Document doc = NewStatement(DocType.PIT_37_Document).DocItems[0];
            PageField single = doc.GetField("6.1");
            PageField joint = doc.GetField("6.2");

            single.SetValue(true);
            doc.Validate(single);
            joint.SetValue(true);
            doc.Validate(joint);
            // Ticking 6.2 clears 6.1 in the same group.
            Assert.False((bool)single.Value);

            joint.SetValue(false);
            doc.Validate(joint);
            // Unticking the only ticked box of a group is undone by Validate, so the group never
            // ends up empty.
            Assert.True((bool)joint.Value);
        }

        [Fact]
        public void AttributeRangesLeaveOutTheirUpperBound()
        {
            Document doc = NewStatement(DocType.PIT_37_Document).DocItems[0];
            PageField single = doc.GetField("6.1");
            single.SetValue(true);
            doc.Validate(single);

            // With 6.1 ticked, 25 and 38 are read-only while 39 stays editable.
            Assert.Equal(Field.FieldAttribute.ReadOnly, doc.GetField("25").Attribute);
            Assert.Equal(Field.FieldAttribute.ReadOnly, doc.GetField("38").Attribute);
            Assert.Equal(Field.FieldAttribute.Normal, doc.GetField("39").Attribute);
        }

        [Fact]
        public void ErrorStaysUntilClearedAndInfoIsShownOnce()
        {
            FormMain form = new FormMain();
            // Validate writes its messages to the window found through Program.m_formMain, so this
            // form has to be set there.
            Program.m_formMain = form;
            try
            {
                Document doc = form.NewStatement(DocType.PIT_37_Document);
                doc.UpdateErrorMessage(Document.WarningType.Error, "14", "Wpisz PESEL");
                // Setting 93 directly, without Validate, is what brings the second message on the
                // next Validate.
                doc["93"] = 100;
                doc.Validate(null);
                // The error for 14 plus one information message.
                Assert.Equal(2, form.MessagesView.Items.Count);

                doc.Validate(null);
                // On the next Validate the information message is gone and only the error stays;
                // SubItems[1] holds the box number.
                Assert.Single(form.MessagesView.Items);
                Assert.Equal("14", form.MessagesView.Items[0].SubItems[1].Text);
            }
            finally
            {
                Program.m_formMain = null;
                form.Dispose();
            }
        }
    }
}
