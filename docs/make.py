#!/usr/bin/env python3
"""Makes the documents that the ? menu's Help and the tutorial's "more..." links open. The made
files are kept in the tree; run this again (from the project's root: python3 docs/make.py) after
a change of their sources, and commit what it writes:

  docs/help/FindYourFiles.hhp + .html -> docs/helpeng/FindYourFiles.CHM  (chmcmd, Debian's fp-utils)
  db/sql/langdb.sql, the tutorial tab's texts ('Tutorial' rows) -> docs/tutorialeng/*.pdf (ENGLISH)
                                                           and docs/tutorialde/*.pdf  (GERMAN)

Each PDF is one A4 page: the step's title (lblStepNHead, with lblStepNParenthesis where there is
one) and the step's text (lblStepNBody), under the file name the step's link opens
(src/frmMainForm2.12.cs).
"""
import os, re, shutil, subprocess, textwrap

DOCS = os.path.dirname(os.path.abspath(__file__))
COLUMNS = ("ENGLISH", "POLISH", "ITALIAN", "GERMAN", "PERSIAN")
TUTORIALS = {
    "ENGLISH": ("tutorialeng", ["Create an archive", "Users group", "Manage document types", "Create shelfs", "Create binder"]),
    "GERMAN": ("tutorialde", ["Handbuch zu Schritt %d" % i for i in range(1, 6)]),
}


def tutorial_texts():
    """(name, language) -> text of the 'Tutorial' rows of the language database's script."""
    texts = {}
    for line in open(os.path.join(DOCS, "..", "db", "sql", "langdb.sql"), encoding="utf-8"):
        if line.startswith("INSERT INTO LANG") and "VALUES ('Tutorial'" in line:
            values = [v[1].replace("''", "'") if not v[0] else None
                      for v in re.findall(r"(NULL)|'((?:[^']|'')*)'", line.split("VALUES", 1)[1])]
            for column, value in zip(COLUMNS, values[2:]):
                texts[(values[1], column)] = value
    return texts


def pdf_text(s):
    return "(" + s.replace("\\", "\\\\").replace("(", "\\(").replace(")", "\\)") + ")"


def write_pdf(path, lines):
    """One A4 page of lines (font, size, text) in Helvetica, WinAnsiEncoding."""
    content = "BT 72 760 Td"
    for i, (font, size, text) in enumerate(lines):
        content += " /%s %d Tf%s %s Tj" % (font, size, "" if i == 0 else " 0 -%d Td" % (lines[i - 1][1] + 8), pdf_text(text))
    content = (content + " ET").encode("cp1252")
    objects = [b"<< /Type /Catalog /Pages 2 0 R >>",
               b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
               b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R"
               b" /Resources << /Font << /F1 5 0 R /F2 6 0 R >> >> >>",
               b"<< /Length %d >>\nstream\n" % len(content) + content + b"\nendstream",
               b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
               b"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"]
    data = b"%PDF-1.4\n"
    offsets = []
    for n, obj in enumerate(objects, 1):
        offsets.append(len(data))
        data += b"%d 0 obj\n" % n + obj + b"\nendobj\n"
    xref = len(data)
    data += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objects) + 1)
    data += b"".join(b"%010d 00000 n \n" % o for o in offsets)
    data += b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objects) + 1, xref)
    with open(path, "wb") as f:
        f.write(data)


def main():
    subprocess.run(["chmcmd", "FindYourFiles.hhp"], cwd=os.path.join(DOCS, "help"), check=True)
    os.makedirs(os.path.join(DOCS, "helpeng"), exist_ok=True)
    shutil.move(os.path.join(DOCS, "help", "FindYourFiles.CHM"), os.path.join(DOCS, "helpeng", "FindYourFiles.CHM"))

    texts = tutorial_texts()
    for language, (folder, names) in TUTORIALS.items():
        os.makedirs(os.path.join(DOCS, folder), exist_ok=True)
        for step, name in enumerate(names, 1):
            lines = [("F2", 18, texts[("lblStep%dHead" % step, language)])]
            if texts.get(("lblStep%dParenthesis" % step, language)):
                lines.append(("F1", 10, texts[("lblStep%dParenthesis" % step, language)]))
            lines += [("F1", 12, l) for l in textwrap.wrap(texts[("lblStep%dBody" % step, language)], 80)]
            write_pdf(os.path.join(DOCS, folder, name + ".pdf"), lines)


if __name__ == "__main__":
    main()
