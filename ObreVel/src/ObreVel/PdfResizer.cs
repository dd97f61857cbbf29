/*
 * Rescales every page of a PDF onto a new paper size with the Datalogics PDF library, keeping each
 * page's orientation and centring its content at a uniform scale of at most 1. doImposition
 * appends a scaled copy of each page after the originals and moves its annotations across. It then
 * repoints bookmarks, link annotations and the document's open action at the copies, using two
 * dictionaries keyed by the original page object ID, and finally deletes the originals and saves.
 * sizeNewPage and calcScalingMatrix give each copy's media box and placement matrix, and
 * transformViewDest rewrites one destination with that matrix. Destinations can only be remapped
 * once every copy exists, and the originals must survive until then because the later passes read
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace ObreVel
{
    /// <summary>
    /// Holds no state: every member is static, and each doImposition call builds its own page maps.
    /// </summary>
    class PdfResizer
    {
        /// <summary>
        /// The whole source is read before the output is written, so both paths may name the same
        /// file. The sizes are in the same units as the media boxes and widen to double for
        /// doImposition.
        /// </summary>
        public static void PdfResize(string srcFile, string reSizedFile, Int64 pageWidth, Int64 pageHeight)
        {
            var reSized = doImposition(File.ReadAllBytes(srcFile), pageWidth, pageHeight);

            File.WriteAllBytes(reSizedFile, reSized);
        }
        /// <summary>
        /// Takes the larger dimension as the long side whatever the argument order, then orients
        /// the box like the old page. A page that is taller than wide gets the long side vertical.
        /// A square or wide page gets it horizontal.
        /// </summary>
        private static Datalogics.PDFL.Rect sizeNewPage(Datalogics.PDFL.Rect oldMediaBox, double dim1, double dim2)
        {
            double paperWidth = dim1 > dim2 ? dim1 : dim2;
            double paperHeight = dim1 > dim2 ? dim2 : dim1;

            if (oldMediaBox.Height > oldMediaBox.Width)
            {
                return new Datalogics.PDFL.Rect(0, 0, paperHeight, paperWidth);
            }

            return new Datalogics.PDFL.Rect(0, 0, paperWidth, paperHeight);
        }
        /// <summary>
        /// Picks the largest uniform scale that fits the old box inside the new one. For example,
        /// old 612x792 into new 595x842 gives 0.9722 and 1.0631, so the scale is 0.9722.
        /// </summary>
        private static Datalogics.PDFL.Matrix calcScalingMatrix(Datalogics.PDFL.Rect oldMediaBox, Datalogics.PDFL.Rect newMediaBox)
        {
            double scaleWidth = newMediaBox.Width / oldMediaBox.Width;
            double scaleHeight = newMediaBox.Height / oldMediaBox.Height;
            double scale = Math.Min(scaleWidth, scaleHeight);

            // Whenever scale exceeds 1, 1.0 - scale is negative, so the second test also holds and
            // scale becomes 1. Content is therefore only shrunk or kept at its size, never
            // enlarged.
            if (scale > 1.0 && (1.0 - scale) < 0.1)
            {
                scale = 1.0;
            }

            double newWidth = oldMediaBox.Width * scale;
            double newHeight = oldMediaBox.Height * scale;

            // Centres the scaled content in the new box. In the 612x792 into 595x842 example, the
            // scaled size is 595x770, so dx = 0 and dy = 0.5 * (842 - 770) = 36.
            double dx = newMediaBox.Left + 0.5 * (newMediaBox.Width - newWidth);
            double dy = newMediaBox.Bottom + 0.5 * (newMediaBox.Height - newHeight);

            // Uniform scale with no rotation or skew, followed by the (dx, dy) shift. The same
            // matrix places the page content, annotation rects, crop box and destinations.
            return new Datalogics.PDFL.Matrix(scale, 0, 0, scale, dx, dy);
        }
        /// <summary>
        /// Depth-first walk that appends each descendant before that descendant's own children. The
        /// node passed in is never added, so the bookmark root itself stays out of the list.
        /// </summary>
        private static void getBookmarks(Datalogics.PDFL.Bookmark node, ref List<Datalogics.PDFL.Bookmark> bkmarkList)
        {
            if (node.HasChildren())
            {
                for (Datalogics.PDFL.Bookmark child = node.FirstChild; child != null; child = child.Next)
                {
                    bkmarkList.Add(child);
                    getBookmarks(child, ref bkmarkList);
                }
            }
        }
        /// <summary>
        /// Destination coordinates may be stored as either reals or integers. Anything else, such
        /// as a PDF null meaning "leave unchanged", yields false and a value of 0.
        /// </summary>
        private static bool tryGetNumber(Datalogics.PDFL.PDFObject obj, out double value)
        {
            if (obj is Datalogics.PDFL.PDFReal)
            {
                value = (obj as Datalogics.PDFL.PDFReal).Value;
                return true;
            }
            if (obj is Datalogics.PDFL.PDFInteger)
            {
                value = (obj as Datalogics.PDFL.PDFInteger).Value;
                return true;
            }
            value = 0;
            return false;
        }
        /// <summary>
        /// Rewrites one destination in place so it targets newPage at the scaled position. Array
        /// slot 0 is the page, and slots 2 and up hold the fit type's coordinates.
        /// </summary>
        public static void transformViewDest(ref Datalogics.PDFL.ViewDestination viewDest, Datalogics.PDFL.PDFObject newPage, Datalogics.PDFL.Matrix scalingMatrix)
        {
            Datalogics.PDFL.Rect newMediaBox = null;
            Datalogics.PDFL.Matrix noRotationMatrix = new Datalogics.PDFL.Matrix(1, 0, 0, 1, 0, 0);

            // An identity matrix moves nothing, so coordinates are left as they are. The page
            // reference is still replaced below.
            if (!scalingMatrix.Equals(noRotationMatrix))
            {
                switch (viewDest.FitType)
                {
                    // Fit and FitB carry no coordinates, so only the page reference needs
                    // changing.
                    case "Fit": { break; }
                    case "FitB": { break; }
                    case "FitR":
                        {
                            newMediaBox = viewDest.DestRect.Transform(scalingMatrix);
                            viewDest.DestRect = newMediaBox;
                            break;
                        }
                    // XYZ stores left at slot 2 and top at slot 3, and either may be non-numeric.
                    // Only the numeric ones are transformed and written back, so the others keep
                    // their meaning.
                    case "XYZ":
                        {
                            Datalogics.PDFL.PDFObject objX = viewDest.PDFArray.Get(2);
                            Datalogics.PDFL.PDFObject objY = viewDest.PDFArray.Get(3);

                            Datalogics.PDFL.Point xyzPoint;
                            double x, y;
                            bool hasX = tryGetNumber(objX, out x);
                            bool hasY = tryGetNumber(objY, out y);
                            if (hasX && hasY)
                            {
                                xyzPoint = new Datalogics.PDFL.Point(x, y).Transform(scalingMatrix);
                                viewDest.PDFArray.Put(2, new Datalogics.PDFL.PDFReal(xyzPoint.H, newPage.Document, false));
                                viewDest.PDFArray.Put(3, new Datalogics.PDFL.PDFReal(xyzPoint.V, newPage.Document, false));
                            }
                            else if (hasX)
                            {
                                // The matrix has no rotation or skew, so the transformed H depends
                                // only on x and the 0 placeholder for y has no effect on it.
                                xyzPoint = new Datalogics.PDFL.Point(x, 0).Transform(scalingMatrix);
                                viewDest.PDFArray.Put(2, new Datalogics.PDFL.PDFReal(xyzPoint.H, newPage.Document, false));
                            }
                            else if (hasY)
                            {
                                xyzPoint = new Datalogics.PDFL.Point(0, y).Transform(scalingMatrix);
                                viewDest.PDFArray.Put(3, new Datalogics.PDFL.PDFReal(xyzPoint.V, newPage.Document, false));
                            }
                            break;
                        }
                    case "FitH":
                    case "FitBH":
                        {
                            double top;
                            // FitH and FitBH keep a single top value at slot 2. Only its
                            // transformed vertical component is carried into the rectangle handed
                            // to DestRect.
                            if (tryGetNumber(viewDest.PDFArray.Get(2), out top))
                            {
                                Datalogics.PDFL.Point fitPoint = new Datalogics.PDFL.Point(0, top).Transform(scalingMatrix);
                                newMediaBox = new Datalogics.PDFL.Rect(0, 0, 0, fitPoint.V);
                                viewDest.DestRect = newMediaBox;
                            }
                            break;
                        }
                    case "FitV":
                    case "FitBV":
                        {
                            double left;
                            // FitV and FitBV keep a single left value at slot 2. Only its
                            // transformed horizontal component is carried into the rectangle
                            // handed to DestRect.
                            if (tryGetNumber(viewDest.PDFArray.Get(2), out left))
                            {
                                Datalogics.PDFL.Point fitPoint = new Datalogics.PDFL.Point(left, 0).Transform(scalingMatrix);
                                newMediaBox = new Datalogics.PDFL.Rect(0, 0, fitPoint.H, 0);
                                viewDest.DestRect = newMediaBox;
                            }
                            break;
                        }
                }
            }

            // Runs for every fit type and for the identity case, so each processed destination
            // ends up pointing at the copy.
            viewDest.PDFArray.Put(0, newPage);
        }

        /// <summary>
        /// Returns the saved bytes of a document in which each page is replaced by a scaled copy.
        /// Interactive elements are rewired in later passes through pageIdMap and scalingMatrices.
        /// </summary>
        public static byte[] doImposition(byte[] pdf, double pageWidth, double pageHeight)
        {
            // initialize oldPage.ID to newPage.ID
            // and matrices that correspond to the scaled pages
            Dictionary<int, int> pageIdMap = new Dictionary<int, int>();
            Dictionary<int, Datalogics.PDFL.Matrix> scalingMatrices = new Dictionary<int, Datalogics.PDFL.Matrix>();

            // Every document object is created, used and disposed inside this block, while the
            // library instance is alive.
            using (Datalogics.PDFL.Library lib = new Datalogics.PDFL.Library())
            {
                Datalogics.PDFL.Document pdfDoc = new Datalogics.PDFL.Document(new MemoryStream(pdf));

                // copy all pages and add to the end of pdf
                int numPages = pdfDoc.NumPages;
                // Copies are inserted starting after the last original page, so they follow the
                // originals in order. The final DeletePages(0, numPages - 1) relies on that layout
                // to remove exactly the originals.
                int insertIndex = numPages - 1;

                for (int i = 0; i < numPages; i++)
                {
                    // prepare new page content
                    Datalogics.PDFL.Form newPageContent;
                    Datalogics.PDFL.Rect newMediaBox;
                    Datalogics.PDFL.Matrix scalingMatrix;
                    Datalogics.PDFL.Rect newCropBox;
                    bool setNewCropBox = false;
                    Datalogics.PDFL.PageRotation pageRotation;
                    int oldPageID;
                    // Everything needed from the original page is copied into locals here, because
                    // the page object is disposed before the copy is created.
                    using (Datalogics.PDFL.Page oldPage = pdfDoc.GetPage(i))
                    {
                        // Wraps the original page's content as a form so it can be drawn on the
                        // copy through a single matrix.
                        newPageContent = new Datalogics.PDFL.Form(oldPage.Content);

                        // sizeNewPage sorts its two dimensions itself, so swapping the arguments
                        // here does not change the result.
                        if (oldPage.MediaBox.Width > oldPage.MediaBox.Height)
                        {
                            newMediaBox = sizeNewPage(oldPage.MediaBox, pageWidth, pageHeight);
                        }
                        else
                        {
                            newMediaBox = sizeNewPage(oldPage.MediaBox, pageHeight, pageWidth);
                        }
                        scalingMatrix = calcScalingMatrix(oldPage.MediaBox, newMediaBox);

                        // for new CropBox
                        setNewCropBox = !oldPage.CropBox.Equals(oldPage.MediaBox);
                        // The transformed crop box is always computed but only applied when it
                        // differed from the media box. Otherwise the copy keeps its default.
                        newCropBox = oldPage.CropBox.Transform(scalingMatrix);

                        // values to be stored into other dictionaries
                        oldPageID = oldPage.PDFDict.ID;
                        pageRotation = oldPage.Rotation;
                    }

                    // pageIdMap and scalingMatrices are keyed by the original page's object ID
                    // because destinations refer to pages by object.
                    Datalogics.PDFL.Page newPage = pdfDoc.CreatePage(insertIndex, newMediaBox);
                    pageIdMap[oldPageID] = newPage.PDFDict.ID;
                    scalingMatrices[oldPageID] = scalingMatrix;

                    newPage.Rotation = pageRotation;

                    // Appends the scaling to the form's existing matrix rather than replacing it,
                    // so any placement the form already had is kept.
                    newPageContent.Matrix = newPageContent.Matrix.Concat(scalingMatrix);
                    newPage.Content.AddElement(newPageContent);
                    newPage.UpdateContent();

                    // need to correct after setting mediaBox
                    if (setNewCropBox)
                    {
                        newPage.CropBox = newCropBox;
                    }

                    // for transforming annotations
                    using (Datalogics.PDFL.Page oldPage = pdfDoc.GetPage(i))
                    {
                        // Original pages are still at indices 0 to numPages - 1, because all
                        // copies were inserted after them.
                        for (int j = 0; j < oldPage.NumAnnotations; j++)
                        {
                            Datalogics.PDFL.Annotation annot = oldPage.GetAnnotation(j);
                            annot.Rect = annot.Rect.Transform(scalingMatrix);
                            // Each annotation's rect is moved into the copy's coordinate space and
                            // added at index j - 1, before it is disposed.
                            newPage.AddAnnotation(j - 1, annot);
                            annot.Dispose();
                        }
                    }

                    // insertIndex is non-negative inside this loop, so each copy is placed after
                    // the previous one.
                    insertIndex = insertIndex == -1 ? 0 : insertIndex + 1;
                }

                List<Datalogics.PDFL.Bookmark> allBkmarks = new List<Datalogics.PDFL.Bookmark>();
                // Bookmarks are handled only after all copies exist, because a bookmark may target
                // any page.
                getBookmarks(pdfDoc.BookmarkRoot, ref allBkmarks);

                foreach (Datalogics.PDFL.Bookmark bm in allBkmarks)
                {
                    Datalogics.PDFL.ViewDestination viewDest = null;

                    // A bookmark either holds its destination directly or through a GoTo action.
                    // Bookmarks with other kinds of action are left untouched.
                    if (bm.Action == null)
                    {
                        viewDest = bm.ViewDestination;
                    }
                    else if (bm.Action is Datalogics.PDFL.GoToAction)
                    {
                        viewDest = (bm.Action as Datalogics.PDFL.GoToAction).Destination;
                    }

                    if (viewDest != null)
                    {
                        int oldPageID = viewDest.PDFArray.Get(0).ID;
                        // The dictionary indexers throw if the destination's page object ID was
                        // not recorded as an original page.
                        transformViewDest(ref viewDest, pdfDoc.FindPDFObjectByID(pageIdMap[oldPageID]), scalingMatrices[oldPageID]);
                    }
                }

                // Second pass over the originals' annotations. Only link annotations with a direct
                // destination or a GoTo action are retargeted, in the same way as bookmarks.
                for (int i = 0; i < numPages; i++)
                {
                    using (Datalogics.PDFL.Page oldPage = pdfDoc.GetPage(i))
                    {
                        for (int j = 0; j < oldPage.NumAnnotations; j++)
                        {
                            Datalogics.PDFL.Annotation annot = oldPage.GetAnnotation(j);
                            Datalogics.PDFL.ViewDestination viewDest = null;

                            if (annot is Datalogics.PDFL.LinkAnnotation)
                            {
                                Datalogics.PDFL.LinkAnnotation linkAnnot = annot as Datalogics.PDFL.LinkAnnotation;

                                if (linkAnnot.Action == null)
                                {
                                    viewDest = linkAnnot.Destination;
                                }
                                else if (linkAnnot.Action is Datalogics.PDFL.GoToAction)
                                {
                                    viewDest = (linkAnnot.Action as Datalogics.PDFL.GoToAction).Destination;
                                }

                                if (viewDest != null)
                                {
                                    int oldPageID = viewDest.PDFArray.Get(0).ID;
                                    transformViewDest(ref viewDest, pdfDoc.FindPDFObjectByID(pageIdMap[oldPageID]), scalingMatrices[oldPageID]);
                                }
                            }
                        }
                    }
                }

                // The open action may be an action dictionary or a bare destination array, and the
                // two forms are handled separately.
                if (pdfDoc.Root.Contains("OpenAction"))
                {
                    Datalogics.PDFL.PDFObject openAction = pdfDoc.Root.Get("OpenAction");

                    if (openAction is Datalogics.PDFL.PDFDict)
                    {
                        Datalogics.PDFL.PDFDict dictAction = openAction as Datalogics.PDFL.PDFDict;

                        // Only GoTo actions whose D entry is absent or an explicit array are
                        // rewritten. Any other open action is left as it is.
                        if (dictAction.Contains("S") && (dictAction.Get("S") as Datalogics.PDFL.PDFName).Value.Equals("GoTo")
                            && (!dictAction.Contains("D") || dictAction.Get("D") is Datalogics.PDFL.PDFArray))
                        {
                            // A placeholder Fit destination on page 0 gives a well-formed GoTo
                            // action to fill in. If D is absent, that placeholder stays and is
                            // remapped to the first copy.
                            Datalogics.PDFL.ViewDestination tempViewDest = new Datalogics.PDFL.ViewDestination(pdfDoc, 0, "Fit", new Datalogics.PDFL.Rect(), 0);
                            Datalogics.PDFL.GoToAction openGoTo = new Datalogics.PDFL.GoToAction(tempViewDest);
                            tempViewDest.Dispose();

                            if (dictAction.Contains("D"))
                            {
                                Datalogics.PDFL.PDFArray viewDestArr = dictAction.Get("D") as Datalogics.PDFL.PDFArray;
                                // Copies the original destination element by element over the
                                // placeholder's array.
                                for (int i = 0; i < viewDestArr.Length; i++)
                                {
                                    openGoTo.Destination.PDFArray.Put(i, viewDestArr.Get(i));
                                }
                                viewDestArr.Dispose();
                            }

                            Datalogics.PDFL.ViewDestination viewDest = openGoTo.Destination;
                            int oldPageID = viewDest.PDFArray.Get(0).ID;
                            transformViewDest(ref viewDest, pdfDoc.FindPDFObjectByID(pageIdMap[oldPageID]), scalingMatrices[oldPageID]);

                            // The open action is replaced with the rebuilt GoTo dictionary rather
                            // than edited in place.
                            pdfDoc.Root.Put("OpenAction", openGoTo.PDFDict);

                            viewDest.Dispose();
                            openGoTo.Dispose();
                        }
                        dictAction.Dispose();
                    }
                    else if (openAction is Datalogics.PDFL.PDFArray)
                    {
                        // A bare destination array goes through the same placeholder and copy
                        // steps, and the rewritten array becomes the new open action.
                        Datalogics.PDFL.PDFArray viewDestArr = openAction as Datalogics.PDFL.PDFArray;
                        Datalogics.PDFL.ViewDestination viewDest = new Datalogics.PDFL.ViewDestination(pdfDoc, 0, "Fit", new Datalogics.PDFL.Rect(), 0);

                        for (int i = 0; i < viewDestArr.Length; i++)
                        {
                            viewDest.PDFArray.Put(i, viewDestArr.Get(i));
                        }

                        int oldPageID = viewDestArr.Get(0).ID;
                        transformViewDest(ref viewDest, pdfDoc.FindPDFObjectByID(pageIdMap[oldPageID]), scalingMatrices[oldPageID]);

                        pdfDoc.Root.Put("OpenAction", viewDest.PDFArray);

                        viewDestArr.Dispose();
                        viewDest.Dispose();
                    }

                    openAction.Dispose();
                }

                // delete original pages
                pdfDoc.DeletePages(0, numPages - 1);

                byte[] result;
                using (MemoryStream outStream = new MemoryStream())
                {
                    // Saved in full and compressed to memory. ToArray returns the whole buffer
                    // regardless of Position.
                    pdfDoc.Save(Datalogics.PDFL.SaveFlags.Full | Datalogics.PDFL.SaveFlags.Compressed, outStream);
                    outStream.Position = 0;
                    result = outStream.ToArray();
                }
                // Disposed before the library scope ends, as the library must outlive its
                // documents.
                pdfDoc.Dispose();

                return result;
            }
        }
    }
}
