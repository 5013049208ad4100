/*
 * Stand-in for the document system's (ProjectWise) native pwbridge.dll: the system, its server
 * and its dialogs cannot be had here. It holds only the functions DeedWriter calls and does their
 * work on real files:
 *   PW_DATASOURCE  a folder: the datasource. Each folder in it is a project, each file in a
 *                  project a document. Login passes when the folder exists.
 *   PW_PROJECT     the project the user would pick in the project dialog (unset or unknown: cancel).
 *   PW_DOCUMENT    the document the user would pick, as project/file (unset: "NO DOC").
 * Checked-out documents are copied to $TMPDIR/pwbridge (or /tmp/pwbridge). Ids are the 1-based
 * places of the projects and documents in name order. Strings are UTF-16, as PWFunc declares.
 */
#include <dirent.h>
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef int32_t BOOL;
typedef uint16_t WCHAR;

static intptr_t last_error_id = 0;
static WCHAR last_error_message[256];
static WCHAR last_error_detail[1024];
static WCHAR document_name[1024];

/* Converts between UTF-8 and UTF-16 into a buffer of cap bytes, always ending it with NUL. */
static void convert(const char *to, const char *from, const char *in, size_t in_len, char *out, size_t cap)
{
    char *inp = (char *)in, *outp = out;
    size_t out_left = cap - 2;
    iconv_t cd = iconv_open(to, from);
    memset(out, 0, cap);
    if (cd == (iconv_t)-1)
        return;
    iconv(cd, &inp, &in_len, &outp, &out_left);
    iconv_close(cd);
}

static void to_wide(const char *s, WCHAR *out, size_t count)
{
    convert("UTF-16LE", "UTF-8", s, strlen(s), (char *)out, count * sizeof(WCHAR));
}

static void from_wide(const WCHAR *s, char *out, size_t cap)
{
    size_t len = 0;
    while (s[len])
        len++;
    convert("UTF-8", "UTF-16LE", (const char *)s, len * sizeof(WCHAR), out, cap);
}

static BOOL fail(intptr_t id, const char *message, const char *detail)
{
    last_error_id = id;
    to_wide(message, last_error_message, 256);
    to_wide(detail, last_error_detail, 1024);
    return 0;
}

static const char *datasource(void)
{
    const char *ds = getenv("PW_DATASOURCE");
    return ds ? ds : "";
}

/* Finds a folder (dirs) or file in dir by id, or by name when name is given; copies the name
 * found into found and returns its id, or -1. */
static int64_t find_entry(const char *dir, int dirs, int64_t id, const char *name, char *found)
{
    struct dirent **list;
    struct stat st;
    char path[4096];
    int64_t count = 0, result = -1;
    int n = scandir(dir, &list, NULL, alphasort);
    for (int i = 0; i < n; i++)
    {
        snprintf(path, sizeof(path), "%s/%s", dir, list[i]->d_name);
        if (list[i]->d_name[0] != '.' && stat(path, &st) == 0 && (dirs ? S_ISDIR(st.st_mode) : S_ISREG(st.st_mode)))
        {
            count++;
            if (result < 0 && (name ? strcmp(name, list[i]->d_name) == 0 : count == id))
            {
                result = count;
                strcpy(found, list[i]->d_name);
            }
        }
        free(list[i]);
    }
    if (n >= 0)
        free(list);
    return result;
}

/* Gives the folder of a project and the name of one of its documents. */
static BOOL document_path(int64_t project_id, int64_t document_id, char *folder, char *name)
{
    char project[256];
    if (find_entry(datasource(), 1, project_id, NULL, project) < 0)
        return fail(3, "Project not found", "No project has this id in the datasource.");
    snprintf(folder, 4096, "%s/%s", datasource(), project);
    if (find_entry(folder, 0, document_id, NULL, name) < 0)
        return fail(4, "Document not found", "No document has this id in the project.");
    return 1;
}

static BOOL copy_file(const char *from, const char *to)
{
    char buffer[65536];
    size_t n;
    FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    if (out)
        while ((n = fread(buffer, 1, sizeof(buffer), in)) > 0)
            fwrite(buffer, 1, n, out);
    if (in)
        fclose(in);
    if (out)
        fclose(out);
    return out != NULL ? 1 : fail(5, "Copy failed", to);
}

BOOL PWInitialize(uint64_t module)
{
    return 1;
}

BOOL PWSetIntegratedAppClassName(const WCHAR *name)
{
    return 1;
}

BOOL PWLoginDlg(void)
{
    struct stat st;
    if (getenv("PW_DATASOURCE") == NULL)
        return fail(1, "Login failed", "No datasource: PW_DATASOURCE is not set.");
    if (stat(datasource(), &st) != 0 || !S_ISDIR(st.st_mode))
        return fail(2, "Login failed", "The datasource folder named by PW_DATASOURCE does not exist.");
    return 1;
}

intptr_t PWGetLastErrorId(void)
{
    return last_error_id;
}

const WCHAR *PWGetLastErrorMessage(void)
{
    return last_error_message;
}

const WCHAR *PWGetLastErrorDetail(void)
{
    return last_error_detail;
}

int64_t PWSelectProjectID(void)
{
    char found[256];
    const char *project = getenv("PW_PROJECT");
    return project ? find_entry(datasource(), 1, 0, project, found) : -1;
}

BOOL PWGetProjectPath(int64_t id, WCHAR *path, int64_t size)
{
    char project[256];
    if (find_entry(datasource(), 1, id, NULL, project) < 0)
        return fail(3, "Project not found", "No project has this id in the datasource.");
    to_wide(project, path, (size_t)size);
    return 1;
}

BOOL PWCreateDocument(const WCHAR *file, const WCHAR *folder, const WCHAR *name, int64_t *project_id, int64_t *document_id)
{
    char source[4096], project[1024], document[1024], target[4096], found[256];
    from_wide(file, source, sizeof(source));
    from_wide(folder, project, sizeof(project));
    from_wide(name, document, sizeof(document));
    if ((*project_id = find_entry(datasource(), 1, 0, project, found)) < 0)
        return fail(3, "Project not found", project);
    snprintf(target, sizeof(target), "%s/%s/%s", datasource(), project, document);
    if (!copy_file(source, target))
        return 0;
    snprintf(target, sizeof(target), "%s/%s", datasource(), project);
    *document_id = find_entry(target, 0, 0, document, found);
    return 1;
}

BOOL PWOpenDocument(int64_t project_id, int64_t document_id)
{
    char folder[4096], name[256];
    if (!document_path(project_id, document_id, folder, name))
        return 0;
    printf("pwbridge stand-in: opened %s/%s\n", folder, name);
    fflush(stdout);
    return 1;
}

int64_t PWGetApplicationIdForDeedFiles(void)
{
    return 1;
}

const WCHAR *PWDocumentFileName(int64_t *project_id, int64_t *document_id)
{
    char project[1024], found[256], folder[4096];
    const char *document = getenv("PW_DOCUMENT"), *slash = document ? strchr(document, '/') : NULL;
    if (slash == NULL)
    {
        to_wide("NO DOC", document_name, 1024);
        return document_name;
    }
    snprintf(project, sizeof(project), "%.*s", (int)(slash - document), document);
    *project_id = find_entry(datasource(), 1, 0, project, found);
    snprintf(folder, sizeof(folder), "%s/%s", datasource(), project);
    *document_id = find_entry(folder, 0, 0, slash + 1, found);
    to_wide(slash + 1, document_name, 1024);
    return document_name;
}

/* Mono hands the ref StringBuilder over as a pointer to its 260-character buffer. */
BOOL PWDocumentCheckOut(WCHAR **workdir, int64_t project_id, int64_t document_id)
{
    char folder[4096], name[256], source[4096], target[4096];
    const char *tmp = getenv("TMPDIR");
    if (!document_path(project_id, document_id, folder, name))
        return 0;
    snprintf(target, sizeof(target), "%s/pwbridge", tmp ? tmp : "/tmp");
    mkdir(target, 0755);
    snprintf(source, sizeof(source), "%s/%s", folder, name);
    snprintf(target, sizeof(target), "%s/pwbridge/%s", tmp ? tmp : "/tmp", name);
    if (!copy_file(source, target))
        return 0;
    to_wide(target, *workdir, 260);
    return 1;
}
