/*
 * Stand-in for the INI file functions of the Windows KERNEL32.DLL, which Mono on Linux lacks:
 * GetPrivateProfileString and WritePrivateProfileString, as Configurations calls them.
 * Built as libkernel32.so beside the exe; the dllmap in App.config sends KERNEL32.DLL here.
 * Section and key names match whatever their case; a value is the text after the first '='
 * with the spaces around it trimmed. Writing keeps every other line of the file as it was.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* One line of the file: where it starts, its length without the line end, and with it */
typedef struct
{
	const char *text;
	size_t length;
	size_t fullLength;
} LINE;

/* Read the whole file; NULL when it can't be read */
static char *ReadFileText(const char *fileName, size_t *size)
{
	FILE *file = fopen(fileName, "rb");
	char *text;

	if (file == NULL)
	{
		return NULL;
	}
	fseek(file, 0, SEEK_END);
	*size = (size_t)ftell(file);
	fseek(file, 0, SEEK_SET);
	text = malloc(*size + 1);
	if (text != NULL)
	{
		*size = fread(text, 1, *size, file);
		text[*size] = '\0';
	}
	fclose(file);
	return text;
}

/* The line that starts at position; false at the end of the text */
static int NextLine(const char *text, size_t size, size_t position, LINE *line)
{
	const char *end;

	if (position >= size)
	{
		return 0;
	}
	line->text = text + position;
	end = memchr(line->text, '\n', size - position);
	line->fullLength = (end == NULL) ? size - position : (size_t)(end - line->text) + 1;
	line->length = line->fullLength;
	while (line->length > 0 && (line->text[line->length - 1] == '\n' || line->text[line->length - 1] == '\r'))
	{
		line->length--;
	}
	return 1;
}

/* Cut the spaces around text[*start, *end) */
static void Trim(const char *text, size_t *start, size_t *end)
{
	while (*start < *end && isspace((unsigned char)text[*start]))
	{
		(*start)++;
	}
	while (*end > *start && isspace((unsigned char)text[*end - 1]))
	{
		(*end)--;
	}
}

/* Whether text[start, end) is name, whatever its case */
static int SameName(const char *text, size_t start, size_t end, const char *name)
{
	Trim(text, &start, &end);
	return strlen(name) == end - start && strncasecmp(text + start, name, end - start) == 0;
}

/* Whether the line is a section header; its name in [*start, *end) */
static int SectionLine(const LINE *line, size_t *start, size_t *end)
{
	size_t first = 0;
	size_t last = line->length;
	const char *close;

	Trim(line->text, &first, &last);
	if (first >= last || line->text[first] != '[')
	{
		return 0;
	}
	close = memchr(line->text + first, ']', last - first);
	if (close == NULL)
	{
		return 0;
	}
	*start = first + 1;
	*end = (size_t)(close - line->text);
	return 1;
}

/* Whether the line is key=value for the key; the value in [*start, *end) */
static int KeyLine(const LINE *line, const char *key, size_t *start, size_t *end)
{
	const char *equal = memchr(line->text, '=', line->length);

	if (equal == NULL || !SameName(line->text, 0, (size_t)(equal - line->text), key))
	{
		return 0;
	}
	*start = (size_t)(equal - line->text) + 1;
	*end = line->length;
	Trim(line->text, start, end);
	return 1;
}

/* Copy a value into the caller's buffer, cut to fit; the count of characters copied */
static unsigned int CopyValue(const char *value, size_t length, char *buffer, unsigned int size)
{
	if (size == 0)
	{
		return 0;
	}
	if (length > size - 1)
	{
		length = size - 1;
	}
	memcpy(buffer, value, length);
	buffer[length] = '\0';
	return (unsigned int)length;
}

unsigned int GetPrivateProfileString(const char *appName, const char *keyName, const char *defaultValue, char *returnedString, unsigned int size, const char *fileName)
{
	size_t fileSize = 0;
	size_t position = 0;
	size_t start, end;
	int inSection = 0;
	unsigned int copied;
	LINE line;
	char *text = ReadFileText(fileName, &fileSize);

	if (defaultValue == NULL)
	{
		defaultValue = "";
	}
	// Look for the key in its section
	if (text != NULL && appName != NULL && keyName != NULL)
	{
		while (NextLine(text, fileSize, position, &line))
		{
			position += line.fullLength;
			if (SectionLine(&line, &start, &end))
			{
				inSection = SameName(line.text, start, end, appName);
			}
			else if (inSection && KeyLine(&line, keyName, &start, &end))
			{
				copied = CopyValue(line.text + start, end - start, returnedString, size);
				free(text);
				return copied;
			}
		}
	}
	free(text);
	// The file, the section or the key is absent
	return CopyValue(defaultValue, strlen(defaultValue), returnedString, size);
}

unsigned int WritePrivateProfileString(const char *appName, const char *keyName, const char *value, const char *fileName)
{
	size_t fileSize = 0;
	size_t position = 0;
	size_t start, end;
	size_t insertAt = 0;
	size_t replaceEnd = 0;
	int inSection = 0;
	int sectionFound = 0;
	int keyFound = 0;
	LINE line;
	FILE *file;
	char *text;

	if (appName == NULL || keyName == NULL || value == NULL)
	{
		return 0;
	}
	text = ReadFileText(fileName, &fileSize);
	if (text == NULL)
	{
		fileSize = 0;
	}

	// Find the key's line, or the end of the section's last line that is not blank
	while (!keyFound && text != NULL && NextLine(text, fileSize, position, &line))
	{
		if (SectionLine(&line, &start, &end))
		{
			inSection = SameName(line.text, start, end, appName);
			if (inSection)
			{
				sectionFound = 1;
				insertAt = position + line.fullLength;
			}
		}
		else if (inSection && KeyLine(&line, keyName, &start, &end))
		{
			keyFound = 1;
			insertAt = position;
			replaceEnd = position + line.length;
		}
		else if (inSection && line.length > 0)
		{
			insertAt = position + line.fullLength;
		}
		position += line.fullLength;
	}

	file = fopen(fileName, "wb");
	if (file == NULL)
	{
		free(text);
		return 0;
	}
	if (keyFound)
	{
		// Replace the value in its place
		fwrite(text, 1, insertAt, file);
		fprintf(file, "%s=%s", keyName, value);
		fwrite(text + replaceEnd, 1, fileSize - replaceEnd, file);
	}
	else if (sectionFound)
	{
		// Add the key at the end of its section
		fwrite(text, 1, insertAt, file);
		if (insertAt > 0 && text[insertAt - 1] != '\n')
		{
			fputs("\r\n", file);
		}
		fprintf(file, "%s=%s\r\n", keyName, value);
		fwrite(text + insertAt, 1, fileSize - insertAt, file);
	}
	else
	{
		// Add the section and the key at the end of the file
		if (fileSize > 0)
		{
			fwrite(text, 1, fileSize, file);
			if (text[fileSize - 1] != '\n')
			{
				fputs("\r\n", file);
			}
		}
		fprintf(file, "[%s]\r\n%s=%s\r\n", appName, keyName, value);
	}
	fclose(file);
	free(text);
	return 1;
}
