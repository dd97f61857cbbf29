/*
 * Stand-in for the named shared memory calls of kernel32.dll that ObreVel's DORVOLINSharedMemory makes
 * (OpenFileMapping, MapViewOfFile, UnmapViewOfFile, CloseHandle). Built by kernel32.targets into
 * libkernel32.so, which ObreVel.exe.config maps "kernel32.dll" to.
 * A mapping name such as "Global\ObreVel" names the file "ObreVel" in the shared memory folder:
 * $SHM_DIR if set, else /dev/shm (so `printf MCStarted > /dev/shm/ObreVel` publishes the flag).
 */
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

/* a handle is the file descriptor + 1, so that 0 stays "no mapping" */
intptr_t OpenFileMapping(int32_t access, int32_t inherit, const char *name)
{
	const char *dir = getenv("SHM_DIR");
	const char *base = strrchr(name, '\\');
	char path[4096];
	snprintf(path, sizeof path, "%s/%s", dir && *dir ? dir : "/dev/shm", base ? base + 1 : name);
	int fd = open(path, O_RDONLY);
	return fd < 0 ? 0 : fd + 1;
}

static size_t mapped_size;

void *MapViewOfFile(intptr_t handle, int32_t access, int32_t offset_high, int32_t offset_low, int32_t bytes)
{
	struct stat st;
	if (handle <= 0 || fstat((int)handle - 1, &st) != 0 || st.st_size == 0)
		return NULL;
	mapped_size = bytes > 0 && bytes < st.st_size ? (size_t)bytes : (size_t)st.st_size;
	void *view = mmap(NULL, mapped_size, PROT_READ, MAP_SHARED, (int)handle - 1, 0);
	return view == MAP_FAILED ? NULL : view;
}

int32_t UnmapViewOfFile(void *view)
{
	return munmap(view, mapped_size) == 0;
}

int32_t CloseHandle(intptr_t handle)
{
	return handle > 0 && close((int)handle - 1) == 0;
}
